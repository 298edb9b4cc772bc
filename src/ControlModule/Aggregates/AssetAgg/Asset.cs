/*
 * Asset entity holding an asset's links to its receipt, dispatch, item register, supplier, branch,
 * department and location, along with its identifying text, cost and depreciation inputs.
 * Foreign-key ids have public setters while the navigation properties have private setters, so
 * relations are changed through the ids. The disposal flag changes only through FlagForDisposal
 * and UnFlagForDisposal.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchLocationAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetAgg
{
    public class Asset : Entity
    {
        #region Constructors

        public Asset() { }


        #endregion

        #region Properties

        public Guid? GoodsReceivedNoteItemId { get; set; }
        public Guid? GoodsDispatchNoteId { get; set; }

        public Guid? ItemRegisterId { get; set; }
        public virtual ItemRegister ItemRegister { get; private set; }

        public Guid? SupplierId { get; set; }
        public virtual Supplier Supplier { get; private set; }

        /// <summary>
        /// BranchId has no matching navigation property on this class, unlike the other ids.
        /// </summary>
        public Guid? BranchId { get; set; }

        public Guid? DepartmentId { get; set; }
        public virtual Department Department { get; private set; }

        public Guid? LocationId { get; set; }
        public virtual Location Location { get; private set; }

        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string SerialNumber { get; set; }
        public string TagNumber { get; set; }

        public decimal PurchasePrice { get; set; }
        public decimal OpeningBookValue { get; set; }

        public int UsefulLife { get; set; }
        public decimal ResidualValue { get; set; }

        public virtual Image Image { get; set; }

        public string Remarks { get; set; }
        /// <summary>
        /// Stored as a byte; AssetFactory narrows its int status argument to fit.
        /// </summary>
        public byte Status { get; set; }

        /// <summary>
        /// The private setter means only the two methods below change this value.
        /// </summary>
        public bool IsFlaggedForDisposal { get; private set; }
        #endregion

        #region Methods
        /// <summary>
        /// Idempotent: calling it on an asset that is already flagged leaves the state unchanged,
        /// and UnFlagForDisposal is its exact inverse.
        /// </summary>
        public void FlagForDisposal()
        {
            if (this.IsFlaggedForDisposal == false)
            {
                this.IsFlaggedForDisposal = true;
            }
        }

        public void UnFlagForDisposal()
        {
            if (this.IsFlaggedForDisposal == true)
            {
                this.IsFlaggedForDisposal = false;
            }
        }
        #endregion
    }
}
