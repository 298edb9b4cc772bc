/*
 * An enumeration with no named members; its values come only from casts or default.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum ChartOfAccountCategory
    {

    }
}
