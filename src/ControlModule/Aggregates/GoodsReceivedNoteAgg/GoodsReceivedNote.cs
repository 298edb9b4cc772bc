/*
 * Goods received note header entity: records which supplier delivered to which branch and,
 * optionally, which location, with a reference number, two status bytes, a paid flag, remarks and
 * an attached document's number, name, title, description and MIME type. Its lines are held in
 * GoodsReceivedNoteItems, a set created on first read so callers can add to it without a null
 * check.
 */
using Domain.Seedwork;
using System;
using System.Collections.Generic;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteItemAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteAgg
{
    public class GoodsReceivedNote : Entity
    {
        /// <summary>
        /// Backing set for GoodsReceivedNoteItems; stays null until the getter or the private
        /// setter runs.
        /// </summary>
        private HashSet<GoodsReceivedNoteItem> _goodsReceivedNoteItems;
        public int ReferenceNumber { get; set; }
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public Guid SupplierId { get; set; }
        public virtual Supplier Supplier { get; private set; }
        /// <summary>
        /// Nullable because the factory stores Guid.Empty as null, so a note may have no location.
        /// </summary>
        public Guid? LocationId { get; set; }
        public virtual Location Location { get; private set; }
        public Byte RecordStatus { get; set; }
        public Byte Status { get; set; }
        public bool IsPaid { get; set; }
        public string Remarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }

        public String DocumentNumber { get; set; }
        public String FileName { get; set; }
        public String FileTitle { get; set; }
        public String FileDescription { get; set; }
        public String FileMIMEType { get; set; }
        public virtual File File { get; set; }

        public virtual ICollection<GoodsReceivedNoteItem> GoodsReceivedNoteItems
        {
            get
            {
                if (_goodsReceivedNoteItems == null)
                    _goodsReceivedNoteItems = new HashSet<GoodsReceivedNoteItem>();

                return _goodsReceivedNoteItems;
            }
            // Copies the assigned collection into a new HashSet instead of keeping it; a null
            // value makes the HashSet constructor throw ArgumentNullException.
            private set => _goodsReceivedNoteItems = new HashSet<GoodsReceivedNoteItem>(value);
        }
    }
}
