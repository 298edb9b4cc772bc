/*
 * Nineteen selectors numbered implicitly 0 to 18 in declaration order; inserting or reordering
 * members changes the number of each member after that point.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum BankToBankRequestEntryFilter
    {
        AccountName,
        AddressLine1,
        AddressLine2,
        CI,
        City,
        Description,
        Email,
        FirstName,
        IdentityCardNumber,
        LandLine,
        LastName,
        MobileLine,
        PostalCode,
        Reference1,
        Reference2,
        Reference3,
        RegistrationNumber,
        SerialNumber,
        Street
    }
}
