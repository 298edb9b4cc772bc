/*
 * Records a refund for a customer: the branch and refund type, the account to debit and the
 * account to credit, the principal and interest amounts, and remarks. It also holds approval,
 * audit, batching, settlement and invalidation details, each giving who acted, when and with what
 * remarks, plus a Status byte and an IsBatched flag.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundNotificationAgg
{
    public class RefundNotification : Entity
    {
        #region <Constructors> 
        public RefundNotification()
        {
        }
        #endregion
        #region <Primitive Properties>

        public Guid BranchId { get; set; }

        /// <summary>
        /// Navigation properties have private setters, so outside this class the links are set only
        /// through the matching Guid id properties.
        /// </summary>
        public virtual Branch Branch { get; private set; }

        public Guid RefundTypeId { get; set; }

        public virtual RefundType RefundType { get; private set; }

        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }


        public Guid DebitCustomerAccountId { get; set; }
        public virtual CustomerAccount DebitCustomerAccount { get; private set; }

        public Guid CreditCustomerAccountId { get; set; }
        public virtual CustomerAccount CreditCustomerAccount { get; private set; }


        /// <summary>
        /// The factory does not set SerialNumber, so it stays 0 until assigned elsewhere.
        /// </summary>
        public int SerialNumber { get; set; }

        public decimal Principal { get; set; }

        public decimal Interest { get; set; }

        public string Remarks { get; set; }

        public byte Status { get; set; }


        public string ApprovedBy { get; set; }

        public DateTime? ApprovedDate { get; set; }

        public string ApprovalRemarks { get; set; }

        public string AuditedBy { get; set; }

        public DateTime? AuditedDate { get; set; }

        public string AuditRemarks { get; set; }


        public bool IsBatched { get; set; }

        /// <summary>
        /// BatchNumber is nullable and left null by the factory, as are all the approval, audit,
        /// settlement and invalidation fields.
        /// </summary>
        public int? BatchNumber { get; set; }

        public string BatchedBy { get; set; }

        public string SettledBy { get; set; }

        public DateTime? SettledDate { get; set; }

        public string SettlementRemarks { get; set; }

        public string InvalidatedBy { get; set; }

        public DateTime? InvalidatedDate { get; set; }

        public string InvalidationRemarks { get; set; }


        #endregion


    }
}
