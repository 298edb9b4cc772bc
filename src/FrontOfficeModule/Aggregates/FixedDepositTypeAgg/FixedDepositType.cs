/*
 * Models a fixed deposit type as an entity with two optional chart-of-account links, a
 * description, a month count, an advance rate and a lock flag.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositTypeAgg
{
    public class FixedDepositType : Entity
    {
        #region Public Properties
        /// <summary>
        /// Each account id is paired with a navigation property whose setter is private, so callers
        /// set the link through the id.
        /// </summary>
        public Guid? ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        public Guid? InterestExpenseChartOfAccountId { get; set; }
        public virtual ChartOfAccount InterestExpenseChartOfAccount { get; private set; }

        public string Description { get; set; }
        public int Months { get; set; }
        public double AdvanceRate { get; set; }
        /// <summary>
        /// Within this class, only Lock and UnLock set this flag. Both are idempotent, so calling
        /// either one twice leaves the same state.
        /// </summary>
        public bool IsLocked { get; private set; }
        #endregion

        #region Public Methods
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
        #endregion

    }
}
