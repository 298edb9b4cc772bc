/*
 * Creates an AssetFinanceOrder with a new identity, supplier and loan-disbursement-queue keys, a
 * description and a local-time CreatedDate. SerialNumber stays 0 and DocumentReferenceNumber stays
 * null; neither is set here.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetFinanceOrderAgg
{
	public static class AssetFinanceOrderFactory
	{
        public static AssetFinanceOrder CreateAssetFinanceOrder(Guid supplierId, Guid loanDisbursementQueueId, String description)
		{
            var assetFinanceOrder = new AssetFinanceOrder();

            assetFinanceOrder.GenerateNewIdentity();
            assetFinanceOrder.SupplierId = supplierId;
            assetFinanceOrder.LoanDisbursementQueueId = loanDisbursementQueueId;
            assetFinanceOrder.Description = description;
            assetFinanceOrder.CreatedDate = DateTime.Now;

            return assetFinanceOrder;
        }
    }
}
