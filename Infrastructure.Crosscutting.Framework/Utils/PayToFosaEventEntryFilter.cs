/*
 * Nineteen selectors numbered implicitly 0 to 18 in declaration order, AccountName first and
 * Street last; inserting or reordering members changes the number of every member after that
 * point.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum PayToFosaEventEntryFilter
    {
        AccountName,
        AccountNumber,
        AddressLine1,
        AddressLine2,
        City,
        Email,
        IndividualFirstName,
        IndividualIdentificationNumber,
        IndividualIdentityCardNumber,
        IndividualLastName,
        LandLine,
        MobileLine,
        NonIndividualDescription,
        NonIndividualRegistrationNumber,
        PostalCode,
        Reference1,
        Reference2,
        Reference3,
        Street
    }
}
