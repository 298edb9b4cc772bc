/*
 * One account-history row that belongs to a CreditInformationQueryEntry and is linked by
 * CreditInformationQueryEntryId. Apart from the integer DaysInArrears, its values (status, last
 * payment amount and date, month, overdue balance) are strings kept exactly as supplied, so no
 * numeric or date parsing happens here.
 */
using System;
using Domain.Seedwork;

using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryEntryAgg;


namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAccountHistoryAgg
{
    public class CreditInformationQueryEntryAccountHistory : Entity
    {
        #region Navigation Properties

        public Guid CreditInformationQueryEntryId { get; set; }
        public virtual CreditInformationQueryEntry CreditInformationQueryEntry { get; private set; }

        #endregion


        public string AccountStatus { get; set; }
        public int DaysInArrears { get; set; }
        public string LastPaymentAmount { get; set; }
        public string LastPaymentDate { get; set; }
        public string Month { get; set; }
        public string OverdueBalance { get; set; }

        public CreditInformationQueryEntryAccountHistory()
        {
        }
    }
}
