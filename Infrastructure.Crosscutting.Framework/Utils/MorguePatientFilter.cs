/*
 * Nine selectors numbered 0 to 8 in declaration order.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum MorguePatientFilter
    {
        AddressLine1,
        AddressLine2,
        City,
        FirstName,
        IdentityCardNumber,
        LastName,
        PostalCode,
        SerialNumber,
        Street
    }
}
