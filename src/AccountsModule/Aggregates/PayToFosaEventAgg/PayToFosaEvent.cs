/*
 * Holds one received pay-to-FOSA transaction as stored data. The bank-side fields are mostly raw
 * strings, while the amount and balances are decimals. BranchId and ChartOfAccountId are optional
 * links to a branch and a ledger account, and both are exposed through read-only navigations.
 * Status, RecordStatus and EventType are byte codes that are not interpreted here.
 * PayToFosaEventFactory leaves SerialNumber, the status bytes, Remarks, the audit fields and
 * ExceptionMessage unset, so they hold their defaults until assigned. Apportioned entries refer
 * back to an event through PayToFosaEventEntry.PayToFosaEventId.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventEntryAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventAgg
{
    public class PayToFosaEvent : Entity
    {        
        /// <summary>
        /// Null means the event is not linked to a branch; the factory never stores Guid.Empty
        /// here.
        /// </summary>
        public Guid? BranchId { get; set; }                
        public virtual Branch Branch { get; private set; }        
        public Guid? ChartOfAccountId { get; set; }                
        public virtual ChartOfAccount ChartOfAccount { get; private set; }        
        /// <summary>
        /// The factory does not assign this, so it is 0 on a new event.
        /// </summary>
        public int SerialNumber { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// TransactionDate, PostingDate and ThirdPartyValueDate are plain strings that the factory
        /// copies without parsing, unlike the typed ValueDate and AuditedDate.
        /// </summary>
        public string TransactionDate { get; set; }
        public string TransactionType { get; set; }
        public string AcctNo { get; set; }
        public decimal Amount { get; set; }
        public decimal BookedBalance { get; set; }
        public decimal ClearedBalance { get; set; }
        public string Currency { get; set; }
        public string CustMemoLine1 { get; set; }
        public string CustMemoLine2 { get; set; }
        public string CustMemoLine3 { get; set; }
        public byte EventType { get; set; }
        public string ExchangeRate { get; set; }
        public string Narration { get; set; }
        public string PaymentRef { get; set; }
        public string PostingDate { get; set; }
        public string ThirdPartyValueDate { get; set; }
        public string Remarks { get; set; }
        public byte Status { get; set; }        
        public byte RecordStatus { get; set; }
        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }        
        public DateTime? AuditedDate { get; set; }        
        public DateTime? ValueDate { get; set; }
        /// <summary>
        /// Null on a freshly created event, because the factory does not set it.
        /// </summary>
        public string ExceptionMessage { get; set; }
    }
}
