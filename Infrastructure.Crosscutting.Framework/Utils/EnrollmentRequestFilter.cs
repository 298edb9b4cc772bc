/*
 * Fifteen selectors numbered 0 to 14 in declaration order; inserting or reordering members changes
 * the number carried by every later member.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum EnrollmentRequestFilter
    {
        AddressLineOne,
        AddressLineTwo,
        City,
        Email,
        IdentityCardNumber,
        IndividualFirstName,
        IndividualLastName,
        LandLine,
        Mobile,
        NonIndividualDescription,
        NonIndividualRegistrationNumber,
        PayrollNumbers,
        PersonalIdentificationNumber,
        PostalCode,
        Street
    }
}
