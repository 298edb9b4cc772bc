/*
 * Holds one line of a refund batch: a required link to its batch, an entry type, optional links to
 * a refund notification, refund type, customer, and a debit and a credit customer account, the
 * principal and interest amounts, remarks, and a status with room for an exception message. The
 * entry specifications read Status together with the parent batch's Status to pick entries for
 * posting. They reach customer details through RefundNotification rather than Customer.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using System.Linq.Expressions;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundNotificationAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchEntryAgg
{
    public class RefundBatchEntry : Entity
    {
        /// <summary>
        /// Non-nullable, unlike the other links, so every entry belongs to exactly one batch.
        /// </summary>
        public Guid RefundBatchId { get; set; }
        public virtual RefundBatch RefundBatch { get; private set; }

        public byte EntryType { get; set; }

        public Guid? RefundNotificationId { get; set; }
        public virtual RefundNotification RefundNotification { get; private set; }

		public Guid? RefundTypeId { get; set; }
        public virtual RefundType RefundType { get; private set; }

        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }

        /// <summary>
        /// The debit and credit accounts are separate nullable links to the same account type.
        /// </summary>
        public Guid? DebitCustomerAccountId { get; set; }
        public virtual CustomerAccount DebitCustomerAccount { get; private set; }

        public Guid? CreditCustomerAccountId { get; set; }
        public virtual CustomerAccount CreditCustomerAccount { get; private set; }


        public decimal Principal { get; set; }
        public decimal Interest { get; set; }
        public string Remarks { get; set; }

        public byte Status { get; set; }
        public string ExceptionMessage { get; set; }
        
    }
}
