/*
 * Twenty selectors numbered implicitly 0 to 19 in declaration order, AddressLine1 first and
 * SurveyEntry last; reordering or inserting members changes the later numbers.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum CustomerSurveyEntryFilter
    {
        AddressLine1,
        AddressLine2,
        Branch,
        City,
        CustomerSerialNumber,
        Email,
        FirstName,
        IdentityCardNumber,
        LandLine,
        LastName,
        MobilePhone,
        MunicipalityId,
        NonIndividual,
        PostalCode,
        Reference1,
        Reference2,
        Reference3,
        RegistrationNumber,
        Street,
        SurveyEntry
    }
}
