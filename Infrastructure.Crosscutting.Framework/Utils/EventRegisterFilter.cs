/*
 * Nineteen selectors numbered implicitly 0 to 18 in declaration order; the Customer_ prefixes
 * group the customer and customer address fields ahead of the last three members.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum EventRegisterFilter
    {
        /// <summary>
        /// All is 0, so a filter variable left at its default value holds All.
        /// </summary>
        All,
        Customer_Address_AddressLine1,
        Customer_Address_AddressLine2,
        Customer_Address_City,
        Customer_Address_Email,
        Customer_Address_LandLine,
        Customer_Address_MobileLine,
        Customer_Address_PostalCode,
        Customer_Address_Street,
        Customer_FirstName,
        Customer_IdentityCardNumber,
        Customer_LastName,
        Customer_PersonalIdentificationNumber,
        Customer_Reference1,
        Customer_Reference2,
        Customer_Reference3,
        NationalHospitalInsuranceFundNumber,
        NationalSocialSecurityFundNumber,
        Remarks
    }
}
