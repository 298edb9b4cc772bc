/*
 * Models a purchase requisition: a reference number, the requesting department and branch, an
 * expected date, a record status, an optional authorization date and its items. The factory
 * creates an instance with a new identity and creation time. The item collection is created on
 * first read.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseRequisitionItemAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;
using Domain.Seedwork;
using System;
using System.Collections.Generic;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.PurchaseRequisitionAgg
{
    public class PurchaseRequisition : Entity
    {
        /// <summary>
        /// Backing set for PurchaseRequisitionItems; it stays null until the getter or the private
        /// setter first touches it.
        /// </summary>
        private HashSet<PurchaseRequisitionItem> _purchaseRequisitionItems;

        public int ReferenceNumber { get; set; }

        public Guid DepartmentId { get; set; }
        public virtual Department Department { get; private set; }

        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }

        public DateTime ExpectedDate { get; set; }

        public byte RecordStatus { get; set; }

        public DateTime? AuthorizedDate { get; set; }

        /// <summary>
        /// The getter never returns null, because it makes an empty set on first access. The
        /// private setter copies the given items into a fresh HashSet, so items equal to one
        /// another are kept once. Passing null to that setter throws from the HashSet constructor.
        /// </summary>
        public virtual ICollection<PurchaseRequisitionItem> PurchaseRequisitionItems
        {
            get
            {
                if (_purchaseRequisitionItems == null)
                {
                    _purchaseRequisitionItems = new HashSet<PurchaseRequisitionItem>();
                }

                return _purchaseRequisitionItems;
            }
            private set
            {
                _purchaseRequisitionItems = new HashSet<PurchaseRequisitionItem>(value);
            }
        }
    }

    public static class PurchaseRequisitionFactory
    {
        /// <summary>
        /// recordStatus is narrowed with a byte cast, so in the default unchecked context a value
        /// such as 256 becomes 0. ReferenceNumber and AuthorizedDate are left at their defaults.
        /// </summary>
        public static PurchaseRequisition CreatePurchaseRequisition(Guid departmentId, Guid branchId, DateTime expectedDate, int recordStatus)
        {
            var instance = new PurchaseRequisition();

            instance.GenerateNewIdentity();
            instance.DepartmentId = departmentId;
            instance.BranchId = branchId;
            instance.ExpectedDate = expectedDate;
            instance.RecordStatus = (byte)recordStatus;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
