/*
 * Represents an asset finance order placed with a supplier against a loan disbursement queue
 * entry, with a serial number, description and document reference. Both related entities are
 * exposed through keys plus navigations whose setters are private.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementQueueAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetFinanceOrderAgg
{
    public class AssetFinanceOrder : Entity
    {
        public Guid SupplierId { get; set; }
        public virtual Supplier Supplier { get; private set; }
        public Guid LoanDisbursementQueueId { get; set; }
        public virtual LoanDisbursementQueue LoanDisbursementQueue { get; private set; }
        public Int32 SerialNumber { get; set; }
        public string Description { get; set; }
        public string DocumentReferenceNumber { get; set; }
    }
}
