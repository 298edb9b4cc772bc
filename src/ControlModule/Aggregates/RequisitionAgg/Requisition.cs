using System;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionAgg
{
    /// <summary>
    /// A department's requisition at a branch, with an expected date, a reason and a reference
    /// number. RequisitionItem rows hold the items and quantities requested.
    /// </summary>
    public class Requisition : Entity
    {
        public Guid DepartmentId { get; set; }
        public virtual Department Department { get; private set; }
        public Guid BranchId { get; set; }
        public DateTime ExpectedDate { get; set; }
        /// <summary>
        /// RecordStatus is what the date-range searches filter on; Status is a separate code. The
        /// factory narrows both from int.
        /// </summary>
        public byte RecordStatus { get; set; }
        public byte Status { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// Not set by the factory.
        /// </summary>
        public int ReferenceNumber { get; set; }
    }
}
