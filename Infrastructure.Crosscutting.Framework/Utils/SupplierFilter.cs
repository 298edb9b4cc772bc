/*
 * Nine selectors numbered 0 to 8, from City to Street3.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum SupplierFilter
    {
        City,
        Email,
        LandLine,
        MobileLine,
        Name,
        PostalCode,
        Street,
        Street2,
        Street3
    }
}
