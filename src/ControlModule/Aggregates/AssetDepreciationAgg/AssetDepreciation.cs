/*
 * Depreciation record for one asset, holding the figures of a single calculation: beginning and
 * ending book value, depreciable cost, rate, expense and accumulated total.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetDepreciationAgg
{
    public class AssetDepreciation : Entity
    {
        #region Constructors

        public AssetDepreciation() { }

        #endregion

        #region Properties

        /// <summary>
        /// Required, non-nullable link to the asset; AssetDepreciationsByAssetId filters on it.
        /// </summary>
        public Guid AssetId { get; set; }
        public virtual Asset Asset { get; private set; }

        public decimal BeginningBookValue { get; set; }
        public decimal TotalDepreciableCost { get; set; }

        public decimal DepreciationRate { get; set; }
        public decimal DepreciationExpenses { get; set; }
        public decimal AccumulatedDepreciation { get; set; }

        public decimal EndingBookValue { get; set; }
        /// <summary>
        /// AssetDepreciationFactory does not set this.
        /// </summary>
        public int Reference { get; set; }

        #endregion

    }
}
