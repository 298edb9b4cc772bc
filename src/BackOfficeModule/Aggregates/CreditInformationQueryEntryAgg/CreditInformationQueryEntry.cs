/*
 * One account line from a credit information query, tied to its parent by
 * CreditInformationQueryId. Balances, amounts and dates are stored as strings as received, while
 * days in arrears, highest days in arrears and the product type id are numeric.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryEntryAgg
{
    public class CreditInformationQueryEntry : Entity
    {
        #region Navigation Properties

        public Guid CreditInformationQueryId { get; set; }
        /// <summary>
        /// Private setter, so the parent link is made only through CreditInformationQueryId.
        /// </summary>
        public virtual CreditInformationQuery CreditInformationQuery { get; private set; }


        #endregion


        public string AccountNumber { get; set; }
        public string AccountStatusName { get; set; }
        public string CurrencyCode { get; set; }
        public string CurrentBalance { get; set; }
        public string DateOpened { get; set; }
        public int DaysInArrears { get; set; }
        public string DelinquencyCode { get; set; }
        public bool IsYourAccount { get; set; }
        public string LastPaymentAmount { get; set; }
        public string LastPaymentDate { get; set; }
        public string LoadedAt { get; set; }
        public string OriginalAmount { get; set; }
        public string OverdueBalance { get; set; }
        public string OverdueDate { get; set; }
        /// <summary>
        /// ProductTypeId and ProductTypeName are stored independently, and nothing here keeps them
        /// consistent.
        /// </summary>
        public byte ProductTypeId { get; set; }
        public int HighestDaysInArrears { get; set; }
        public string ProductTypeName { get; set; }
    }
}
