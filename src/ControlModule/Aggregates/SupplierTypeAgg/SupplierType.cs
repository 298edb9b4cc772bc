/*
 * Models a supplier type tied to two chart-of-account entries and a description. Its lock flag can
 * be changed only through Lock and UnLock. The factory sets both account keys, the description and
 * a creation time, and leaves the type unlocked.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.SupplierTypeAgg
{
    public class SupplierType : Entity
    {
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        /// <summary>
        /// A second chart-of-account key, separate from ChartOfAccountId. Both point at
        /// ChartOfAccount entities and both must be given to the factory.
        /// </summary>
        public Guid GoodsReceivedNotInvoicedChartOfAccountId { get; set; }
        public virtual ChartOfAccount GoodsReceivedNotInvoicedChartOfAccount { get; private set; }

        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Lock and UnLock are idempotent: calling either when the flag already holds the target
        /// value changes nothing.
        /// </summary>
        public void Lock()
        {
            if (IsLocked == false)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked == true)
            {
                IsLocked = false;
            }
        }
    }

    public static class SupplierTypeFactory
    {
        public static SupplierType CreateSupplierType(Guid chartOfAccountId, Guid goodsReceivedNotInvoicedChartOfAccountId, string description)
        {
            var instance = new SupplierType();

            instance.GenerateNewIdentity();
            instance.ChartOfAccountId = chartOfAccountId;
            instance.GoodsReceivedNotInvoicedChartOfAccountId = goodsReceivedNotInvoicedChartOfAccountId; 
            instance.Description = description;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
