/*
 * Creates a RefundNotification with a new identity, its branch, refund type, customer, debit and
 * credit accounts, principal, interest and remarks, stamped with the local time. Status,
 * SerialNumber, IsBatched, BatchNumber and every approval, audit, settlement and invalidation
 * field keep their defaults, so a new notification has Status 0 and is not batched.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundNotificationAgg
{
    public static class RefundNotificationFactory
    {
        public static RefundNotification CreateRefundNotification(
            Guid branchId, Guid refundTypeId, Guid customerId, Guid debitCustomerAccountId,
            Guid creditCustomerAccountId, decimal principal, decimal interest, string remarks)
        {
            var notification = new RefundNotification();

            notification.GenerateNewIdentity();

            notification.BranchId = branchId;

            notification.RefundTypeId = refundTypeId;

            notification.CustomerId = customerId;

            notification.DebitCustomerAccountId = debitCustomerAccountId;

            notification.CreditCustomerAccountId = creditCustomerAccountId;

            notification.Principal = principal;

            notification.Interest = interest;

            notification.Remarks = remarks;

            notification.CreatedDate = DateTime.Now;

            return notification;
        }
    }
}
