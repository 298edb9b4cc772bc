/*
 * Goods dispatch note entity: a referenced, status-coded issue of goods to a department, employee,
 * branch and optional location, with cancellation details and a collection of dispatch items. The
 * item collection is backed by a private HashSet that is created on first read, so the getter
 * never returns null.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteItemAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.Seedwork;
using System;
using System.Collections.Generic;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteAgg
{
    public class GoodsDispatchNote : Entity
    {
        #region Private Fields

        /// <summary>
        /// Backing store for GoodsDispatchNoteItems; it stays null until the getter or setter first
        /// runs.
        /// </summary>
        private HashSet<GoodsDispatchNoteItem> _goodsDispatchNoteItems;
        #endregion

        #region Constructors

        public GoodsDispatchNote() { }


        #endregion


        #region Properties

        public int ReferenceNumber { get; set; }

        public Guid DepartmentId { get; set; }

        public virtual Department Department { get; private set; }

        public Guid EmployeeId { get; set; }

        public virtual Employee Employee { get; private set; }

        public Guid BranchId { get; set; }

        public virtual Branch Branch { get; private set; }

        /// <summary>
        /// Only the location is optional here, and the factory stores null for Guid.Empty.
        /// </summary>
        public Guid? LocationId { get; set; }

        public virtual Location Location { get; private set; }

        public byte Status { get; set; }

        /// <summary>
        /// Cancellation fields hold whatever the factory was given, which may be null.
        /// </summary>
        public DateTime? CancelledDate { get; set; }
        public string CancelledBy { get; set; }
        public string CancellationRemarks { get; set; }
        //Navigation collection
        public virtual ICollection<GoodsDispatchNoteItem> GoodsDispatchNoteItems
        {
            get
            {
                return _goodsDispatchNoteItems ?? (_goodsDispatchNoteItems = new
                HashSet<GoodsDispatchNoteItem>());
            }
            private set
            {
                // Copies the incoming items into a new HashSet instead of keeping the caller's
                // collection, which drops duplicates by the items' equality. A null value makes
                // the HashSet constructor throw ArgumentNullException.
                _goodsDispatchNoteItems = new HashSet<GoodsDispatchNoteItem>(value);
            }

        }
        #endregion


    }
}
