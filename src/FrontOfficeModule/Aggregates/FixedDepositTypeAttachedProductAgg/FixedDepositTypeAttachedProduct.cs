/*
 * Links a fixed deposit type, held as an id with a navigation property, to a target product id
 * under a byte product code.
 */
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositTypeAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositTypeAttachedProductAgg
{
    public class FixedDepositTypeAttachedProduct : Entity
    {
        #region Public Properties
        public Guid FixedDepositTypeId { get; set; }
        public virtual FixedDepositType FixedDepositType { get; private set; }
        public byte ProductCode { get; set; }
        public Guid TargetProductId { get; set; }
        #endregion


    }
}
