/*
 * A mobile-to-bank terminal configuration: a chart-of-account link, an optional payroll number
 * type, business short code, bill reference prefix, collection account padding, three matching or
 * tracking flags, and a lock state changed only by Lock and UnLock.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.PayrollNumberTypeAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankTerminalAgg
{
    public class MobileToBankTerminal : Domain.Seedwork.Entity
    {
        public Guid ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        /// <summary>
        /// Null means no payroll number type; the factory stores Guid.Empty as null as well.
        /// </summary>
        public Guid? PayrollNumberTypeId { get; set; }
        public virtual PayrollNumberType PayrollNumberType { get; private set; }

        public string Description { get; set; }
        public string BusinessShortCode { get; set; }
        public string BillRefNumberPrefix { get; set; }
        public int CollectionAccountPadding { get; set; }
        /// <summary>
        /// The factory does not set these three flags, so new terminals start with all of them
        /// false.
        /// </summary>
        public bool MatchByPayrollNumberType { get; set; }
        public bool MatchByMSISDN { get; set; }
        public bool TrackAggregateExcess { get; set; }


        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }
    }
}
