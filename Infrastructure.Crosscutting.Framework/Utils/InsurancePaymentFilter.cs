/*
 * Twenty selectors numbered implicitly 0 to 19 in declaration order: eight CommunicationAddress
 * fields (0 to 7), eleven Customer fields (8 to 18) and PolicyNumber (19). Inserting or reordering
 * members renumbers every member after the change.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum InsurancePaymentFilter
    {
        CommunicationAddressAddressLine1,
        CommunicationAddressAddressLine2,
        CommunicationAddressAddressLine3,
        CommunicationAddressCity,
        CommunicationAddressEmail,
        CommunicationAddressLandLine,
        CommunicationAddressMobileLine,
        CommunicationAddressPostalCode,
        CustomerBranchDescription,
        CustomerCompanyDescription,
        CustomerCompanyRegistrationNumber,
        CustomerDutyStationDescription,
        CustomerElectoralZoneDescription,
        CustomerEmployerDescription,
        CustomerFirstname,
        CustomerHudumaNumber,
        CustomerIdentityCardNumber,
        CustomerLastname,
        CustomerTaxIdentificationNumber,
        PolicyNumber
    }
}
