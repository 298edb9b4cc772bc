/*
 * Holds one loan reschedule request as a persisted record: the branch, posting period and customer
 * account it belongs to, the new repayment terms, a status byte, and two separate sign-off trails,
 * one for audit and one for authorization.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRescheduleRequestAgg
{
    public class LoanRescheduleRequest : Entity
    {
        public Guid BranchId { get; set; }
        /// <summary>
        /// Private setter: outside code links the branch only by setting BranchId, and the same
        /// holds for PostingPeriod and CustomerAccount below.
        /// </summary>
        public virtual Branch Branch { get; private set; }

        public Guid PostingPeriodId { get; set; }
        public virtual PostingPeriod PostingPeriod { get; private set; }

        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public int SerialNumber { get; set; }
        public double NumberOfPeriods { get; set; }
        public decimal PaymentPerPeriod { get; set; }
        public string Reference { get; set; }

        public byte Status { get; set; }

        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }
        public DateTime? AuditedDate { get; set; }

        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }

    }
}
