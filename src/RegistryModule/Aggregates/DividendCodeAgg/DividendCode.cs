/*
 * A dividend code entity whose lock flag can be changed only through Lock and UnLock. The factory
 * sets the identity, the description and a local-clock creation time, but leaves Code at zero and
 * the entity unlocked.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.DividendCodeAgg
{
    public class DividendCode : Entity
    {
        public int Code { get; set; }

        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        public void Lock()
        {
            // Both methods are idempotent: calling Lock on a locked code, or UnLock on an unlocked
            // one, changes nothing.
            if (!this.IsLocked)
            {
                this.IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (this.IsLocked)
            {
                this.IsLocked = false;
            }
        }

        public DividendCode()
        {
        }
    }

    public static class DividendCodeFactory
    {
        public static DividendCode CreateDividendCode(string description)
        {
            var dividendCode = new DividendCode();

            dividendCode.GenerateNewIdentity();

            dividendCode.Description = description;
            dividendCode.CreatedDate = DateTime.Now;

            return dividendCode;
        }
    }
}
