/*
 * Two members: Employee is 0, the default, and Supplier is 1.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum RelationshipManagerType
    {
        Employee,
        Supplier
    }
}
