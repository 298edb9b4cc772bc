/*
 * Describes a morgue transaction type linked to a chart of account and, optionally, to one funeral
 * home, which is why FuneralHomeId is nullable. Lock and UnLock set IsLocked to true or false
 * whatever its current value, so repeating either call is harmless. IsLocked also has a public
 * setter, so other code can change it directly.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.FuneralHomeAgg;
using System;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTransactionTypeAgg
{
    public class MorgueTransactionType : Seedwork.Entity
    {
        public Guid? FuneralHomeId { get; set; }
        public virtual FuneralHome FuneralHome { get; private set; }
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public string Description { get; set; }
        public bool IsLocked { get; set; }

        public void Lock()
        {
            if (IsLocked == false) IsLocked = true;
        }
        public void UnLock()
        {
            if (IsLocked == true) IsLocked = false;
        }
        public MorgueTransactionType() { }

    }
}
