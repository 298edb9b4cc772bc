using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.VehicleFleetModule.Aggregates.AutoshopReceivableAgg
{
    /// <summary>
    ///   AutoshopReceivableFactory
    /// </summary>
    public static class AutoshopReceivableFactory
    {
        /// <summary>
        ///   Creates the AutoshopReceivable.
        /// </summary>
        /// <param name="branchId">The branch identifier.</param>
        /// <param name="postingPeriodId">The posting period identifier.</param>
        /// <param name="customerAccountId">The customer account identifier.</param>
        /// <param name="costCenterId">The cost center identifier.</param>
        /// <param name="remarks">The remarks.</param>
        /// <param name="valueDate">The value date.</param>
        /// <returns></returns>
        public static AutoshopReceivable CreateAutoshopReceivable(Guid branchId, Guid postingPeriodId,
            Guid customerAccountId, Guid? costCenterId,
            string remarks, DateTime? valueDate)
        {
            // The factory leaves VoucherNumber at 0, so any voucher number has to be assigned
            // elsewhere.
            var AutoshopReceivable = new AutoshopReceivable
            {
                BranchId = branchId,
                PostingPeriodId = postingPeriodId,
                CustomerAccountId = customerAccountId,
                CostCenterId = costCenterId==null || costCenterId==Guid.Empty ? (Guid?)null : costCenterId,
                Remarks = remarks,
                ValueDate = valueDate,
            };

            // A new identity and a local-time CreatedDate are set on every call, so two calls with
            // the same arguments produce two distinct receivables.
            AutoshopReceivable.GenerateNewIdentity();
            AutoshopReceivable.CreatedDate = DateTime.Now;

            return AutoshopReceivable;
        }
    }
}
