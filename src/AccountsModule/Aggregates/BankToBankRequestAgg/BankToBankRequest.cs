using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankToBankRequestAgg
{
    /// <summary>
    /// An interbank transfer request holding the transaction and payment details as received. Its
    /// apportioned lines are BankToBankRequestEntry rows.
    /// </summary>
    public class BankToBankRequest : Entity
    {
        /// <summary>
        /// Null when absent (the factory turns Guid.Empty into null), as is ChartOfAccountId.
        /// </summary>
        public Guid? BranchId { get; set; }
        public Guid? ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public string TransactionReferenceCode { get; set; }
        /// <summary>
        /// TransactionDate and PaymentDate keep the strings received; only ValueDate is a date.
        /// </summary>
        public string TransactionDate { get; set; }
        public decimal TotalAmount { get; set; }
        public string Currency { get; set; }
        public string DocumentReferenceNumber { get; set; }
        public string BankCode { get; set; }
        public string BranchCode { get; set; }
        public string PaymentDate { get; set; }
        public string PaymentReferenceCode { get; set; }
        public string PaymentCode { get; set; }
        public string PaymentMode { get; set; }
        public decimal PaymentAmount { get; set; }
        public string AdditionalInfo { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string InstitutionCode { get; set; }
        public string InstitutionName { get; set; }
        public string SystemTraceAuditNumber { get; set; }
        public DateTime? ValueDate { get; set; }
        /// <summary>
        /// Status and RecordStatus are plain ints that the factory does not set.
        /// QueableBankToBankRequest takes Status 1 or 2 with RecordStatus 2.
        /// </summary>
        public int Status { get; set; }
        public int SerialNumber { get; set; }
        public string Remarks { get; set; }
        public int RecordStatus { get; set; }
    }
}
