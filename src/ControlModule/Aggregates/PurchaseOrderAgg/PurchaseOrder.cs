/*
 * Holds a purchase order from a supplier for a branch, with a reference number, expected date, two
 * byte status codes, an optional authorization date and its order lines. The lines sit in a
 * HashSet created on first read of PurchaseOrderItems, so the property never returns null.
 */
using System;
using System.Collections.Generic;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderItemAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;


namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseOrderAgg
{
    public class PurchaseOrder : Entity
    {
        private HashSet<PurchaseOrderItem> _purchaseOrderItems;

        public int ReferenceNumber { get; set; }
        public Guid BranchId { get; set; }

        public virtual Branch Branch { get; private set; }
        public Guid SupplierId { get; set; }

        public virtual Supplier Supplier { get; private set; }
        public DateTime ExpectedDate { get; set; }
        public Byte RecordStatus { get; set; }
        public Byte Status { get; set; }
        public DateTime? AuthorizedDate { get; set; }


        public virtual ICollection<PurchaseOrderItem> PurchaseOrderItems
        {
            get
            {
                if (_purchaseOrderItems == null)
                {
                    _purchaseOrderItems = new HashSet<PurchaseOrderItem>();
                }      
                
                return _purchaseOrderItems;
            }

            private set
            {
                // Assigning copies the given lines into a new set, so duplicates under
                // PurchaseOrderItem equality collapse and a null value makes the HashSet
                // constructor throw.
                _purchaseOrderItems = new HashSet<PurchaseOrderItem>(value);
            }
        }


        public PurchaseOrder() { }
    }
} 
