using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetTypeAgg
{
    /// <summary>
    /// Classification for assets that carries depreciation settings and the four ledger accounts
    /// used when posting.
    /// </summary>
    public class AssetType : Entity
    {
        #region Constructors

        public AssetType() { }

        #endregion

        #region Properties

        // Foreign key to ChartOfAccount
        public Guid? ChartOfAccountId { get; set; }

        // Navigation property for ChartOfAccount
        public virtual ChartOfAccount ChartOfAccount { get; private set; }

        // Foreign key to ChartOfAccount
        public Guid? AccumulatedDepreciationAccountId { get; set; }

        // Navigation property for ChartOfAccount
        public virtual ChartOfAccount AccumulatedDepreciationAccount { get; private set; }

        // Foreign key to ChartOfAccount
        public Guid? DepreciationExpenseAccountId { get; set; }

        // Navigation property for ChartOfAccount
        public virtual ChartOfAccount DepreciationExpenseAccount { get; private set; }

        // Foreign key to ChartOfAccount
        public Guid? GainLossAccountId { get; set; }

        // Navigation property for ChartOfAccount
        public virtual ChartOfAccount GainLossAccount { get; private set; }

        public string Description { get; set; }

        /// <summary>
        /// Byte code set from an int by the factory, so values above 255 wrap.
        /// </summary>
        public byte DepreciationMethod { get; set; }

        public int UsefulLife { get; set; }

        public bool IsTangible { get; set; }

        public double Factor { get; set; }

        #endregion
    }
}
