/*
 * Creates a DirectPurchase with a new identity, branch key, remarks, record status and local-time
 * CreatedDate. ReferenceNumber stays 0 and AuthorizedDate stays null after creation.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.DirectPurchaseAgg
{
	public static class DirectPurchaseFactory
    {
        public static DirectPurchase CreateDirectPurchase(Guid branchId, string remarks, byte recordStatus)
		{
            DirectPurchase directPurchase = new DirectPurchase();
            directPurchase.GenerateNewIdentity();

            directPurchase.BranchId = branchId;
            directPurchase.Remarks = remarks;
            directPurchase.RecordStatus = recordStatus;
            directPurchase.CreatedDate = DateTime.Now;

            return directPurchase;
        }
    }
}
