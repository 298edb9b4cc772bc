/*
 * Holds a supplier invoice for a branch: supplier and branch ids with navigation properties,
 * dates, a total, two byte status codes, attached file details, remarks and an optional
 * authorization date. Its line items live in a HashSet behind InvoiceItems, created on first read
 * so the property never returns null.
 */
using System;
using System.Collections.Generic;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceItemAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.ValueObjects;


namespace Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceAgg
{
    public class Invoice : Entity
    {
        /// <summary>
        /// Backing set for InvoiceItems; stays null until the getter or the private setter runs.
        /// </summary>
        private HashSet<InvoiceItem> _invoiceItems;

        public Guid SupplierId { get; set; }

        public virtual Supplier Supplier { get; private set; }
        public int ReferenceNumber { get; set; }
        public DateTime InvoiceDate { get; set; }
        public DateTime DueDate { get; set; }
        public String InvoiceNumber { get; set; }
        public Decimal TotalValue { get; set; }
        public Byte RecordStatus { get; set; }
        public Byte Status { get; set; }
        public String FileName { get; set; }
        public String FileTitle { get; set; }
        public String FileDescription { get; set; }
        public String FileMIMEType { get; set; }

        public virtual File File { get; set; }

        public Guid BranchId { get; set; }
        
        public virtual Branch Branch { get; private set; }

        public string Remarks { get; set; }

        public DateTime? AuthorizedDate { get; set; }
        
        
        public virtual ICollection<InvoiceItem> InvoiceItems
        {
            get
            {
                if (_invoiceItems == null)
                {
                    _invoiceItems = new HashSet<InvoiceItem>();
                }      
                
                return _invoiceItems;
            }

            private set
            {
                // The incoming collection is copied into a new HashSet, so items equal under
                // InvoiceItem's equality are kept once, later changes to the source do not reach
                // this invoice, and a null value makes the constructor throw.
                _invoiceItems = new HashSet<InvoiceItem>(value);
            }
        }

        
        public Invoice() { }
    }
} 
