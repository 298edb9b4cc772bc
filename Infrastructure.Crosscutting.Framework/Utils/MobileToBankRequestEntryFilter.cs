/*
 * Nineteen selectors numbered implicitly 0 to 18 in declaration order, AccountNumber first and
 * Street last; inserting or reordering members shifts the later numbers.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum MobileToBankRequestEntryFilter
    {
        AccountNumber,
        AddressLine1,
        AddressLine2,
        Addressee,
        ChartOfAccountName,
        City,
        EmailAddress,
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
        SocialSecurityNumber,
        Street
    }
}
