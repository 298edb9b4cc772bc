/*
 * Builds a new PurchaseOrder from supplier, branch, expected date and status codes, stamping
 * CreatedDate with local time; ReferenceNumber stays 0 and AuthorizedDate stays null.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderAgg
{
    public static class PurchaseOrderFactory
    {
        public static PurchaseOrder CreatePurchaseOrder(Guid supplierId,
                                                        Guid branchId,
                                                        DateTime expectedDate,
                                                        int recordStatus,
                                                        int status)
        {
            var instance = new PurchaseOrder();

            instance.GenerateNewIdentity();
            instance.SupplierId = supplierId;
            instance.BranchId = branchId;
            instance.ExpectedDate = expectedDate;
            // Both statuses are cast to byte, so ints outside 0 to 255 lose their value, for
            // example 256 becomes 0 when unchecked.
            instance.RecordStatus = (byte)recordStatus;
            instance.Status = (byte)status;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
