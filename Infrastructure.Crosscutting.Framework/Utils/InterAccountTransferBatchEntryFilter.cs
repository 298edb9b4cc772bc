/*
 * Twenty-two selectors numbered implicitly 0 to 21 in declaration order: ChartOfAccountName is 0,
 * the Customer fields take 1 to 18, and PrimaryDescription, Reference and SecondaryDescription
 * take 19 to 21. Inserting or reordering members shifts every later number.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum InterAccountTransferBatchEntryFilter
    {
        ChartOfAccountName,
        CustomerAddressLine1,
        CustomerAddressLine2,
        CustomerCity,
        CustomerEmail,
        CustomerIndividualFirstName,
        CustomerIndividualIdentityCardNumber,
        CustomerIndividualLastName,
        CustomerLandLine,
        CustomerMobileLine,
        CustomerNonIndividualDescription,
        CustomerNonIndividualRegistrationNumber,
        CustomerPersonalIdentificationNumber,
        CustomerPostalCode,
        CustomerReference1,
        CustomerReference2,
        CustomerReference3,
        CustomerSerialNumber,
        CustomerStreet,
        PrimaryDescription,
        Reference,
        SecondaryDescription
    }
}
