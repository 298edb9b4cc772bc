/*
 * Represents a direct purchase made at a branch, with a reference number, remarks, a byte-sized
 * record status and an optional authorization date that stays null until assigned.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.DirectPurchaseAgg
{
    public class DirectPurchase : Entity
    {
        public int ReferenceNumber { get; set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public string Remarks { get; set; }
        public byte RecordStatus { get; set; }
        public DateTime? AuthorizedDate { get; set; }
    }
}
