/*
 * Twenty selectors numbered implicitly 0 to 19 in declaration order, from AddressLine1 to Street;
 * inserting or reordering members shifts the later numbers.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum PayrollNumberFilter
    {
        AddressLine1,
        AddressLine2,
        City,
        Description,
        Email,
        FirstName,
        IdentityCardNumber,
        LandLine,
        LastName,
        MobileLine,
        PayrollNumberType,
        PersonalIdentificationNumber,
        PostalCode,
        Reference,
        Reference1,
        Reference2,
        Reference3,
        RegistrationNumber,
        SerialNumber,
        Street
    }
}
