using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositAgg
{
    /// <summary>
    /// A fixed deposit of a customer account at a branch: value, term, rate, category and maturity
    /// action. Liens and payables refer to it.
    /// </summary>
    public class FixedDeposit : Entity
    {
        /// <summary>
        /// Null means no type; the factory stores Guid.Empty as null. Term and Rate are not copied
        /// from the type.
        /// </summary>
        public Guid? FixedDepositTypeId { get; set; }
        public Guid BranchId { get; set; }
        public Guid CustomerAccountId { get; set; }
        public byte Category { get; set; }
        public byte MaturityAction { get; set; }
        public decimal Value { get; set; }
        public int Term { get; set; }
        public double Rate { get; set; }
        public string Remarks { get; set; }
        public string RecruitedBy { get; set; }
    }
}
