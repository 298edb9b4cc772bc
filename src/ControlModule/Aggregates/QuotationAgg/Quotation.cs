/*
 * Quotation entity from a supplier to a branch, holding a reference number, dates, a validity
 * period, a document number, attachment metadata, remarks, a lock flag and its quotation items.
 * Lock and UnLock are the only way to change IsLocked. QuotationItems always returns a set,
 * creating it on first read.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.ValueObjects;
using System.Collections.Generic;
using Domain.Seedwork;
using Domain.MainBoundedContext.ControlModule.Aggregates.QuotationItemAgg;
namespace Domain.MainBoundedContext.ControlModule.Aggregates.QuotationAgg
{
    /// <summary>
    /// 	Class that represents the Quotation Aggregate Root
    ///  </summary>
    public class Quotation : Entity
    {

        public Guid SupplierId { get; set;}
        public virtual Supplier Supplier { get; private set; } 

        public Guid BranchId { get; set;}
        public virtual Branch Branch { get; private set; } 

        /// <summary>
        /// QuotationFactory leaves this at 0, and QuotationSpecifications matches it exactly.
        /// </summary>
        public int ReferenceNumber { get; set;}

        public DateTime QuotationDate { get; set;}

        public int Period { get; set;}

        /// <summary>
        /// Stored independently of QuotationDate and Period; validity checks compare it with today.
        /// </summary>
        public DateTime ExpiryDate { get; set;}

        public string DocumentNumber { get; set;}

        #region Document/File Properties

		public string FileName { get; set; } // File Name

		public string FileTitle { get; set; } // File title

		public string FileDescription { get; set; } // File Description
		
		public string FileMIMEType { get; set; } // File MIME Type
		#endregion

		#region Value Objects
		public virtual File File { get; set; } 
		#endregion

        public string Remarks { get; set;}

        /// <summary>
        /// Private setter, so only Lock and UnLock change it; each does nothing when the record is
        /// already in the target state.
        /// </summary>
        public bool IsLocked { get; private set; } 
        #region Methods
        /// <summary>
        /// Call this method to lock this record.
        /// </summary>
        public void Lock()
        {
            if (!IsLocked) { IsLocked = true; }
        }
            
        /// <summary>
        /// Call this method to unlock this record.
        /// </summary>
        public void UnLock()
        {
            if (IsLocked) { IsLocked = false; }
        }
        #endregion

        private HashSet<QuotationItem> _quotationItems;
        public virtual ICollection<QuotationItem> QuotationItems
        {
            get { 
                // Lazy creation means readers never see null and can add items straight away.
                if (_quotationItems == null)
                {
                    _quotationItems = new HashSet<QuotationItem>();
                }
                return _quotationItems; 
            }
            // Copies the given items into a new HashSet rather than keeping the caller's
            // collection.
            private set { _quotationItems = new HashSet<QuotationItem>(value); }
        }
    }
}
