/*
 * Two members: Branch is 0, the default, and Vault is 1.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum ModuleNavigationItemCode
    {
        Branch,
        Vault
    }
}
