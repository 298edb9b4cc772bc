/*
 * Twenty selectors numbered 0 to 19; IdCardNumber (11) and IdentityCardNumber (12) are separate
 * members with separate values.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum InsurancePolicyFilter
    {
        AddressLine1,
        AddressLine2,
        Branch,
        City,
        CustomerDescription,
        DutyStation,
        ElectoralZone,
        Email,
        Employer,
        FirstName,
        HudumaNumber,
        IdCardNumber,
        IdentityCardNumber,
        LandLine,
        LastName,
        MobileLine,
        PolicyNumber,
        PostalCode,
        RegistrationNumber,
        Street
    }
}
