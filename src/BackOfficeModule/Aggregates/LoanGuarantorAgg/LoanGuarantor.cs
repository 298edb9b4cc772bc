using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorAgg
{
    /// <summary>
    /// A customer standing as guarantor, with shares, committed shares, amounts guaranteed and
    /// pledged, an appraisal factor and an approval status. Guarantor substitution entries refer to
    /// it.
    /// </summary>
    public class LoanGuarantor : Entity
    {
        /// <summary>
        /// CustomerId is the guarantor and is required. The loanee, loan product and loan case keys
        /// are optional; the factory stores Guid.Empty as null for each.
        /// </summary>
        public Guid CustomerId { get; set; }
        public Guid? LoaneeCustomerId { get; set; }
        public Guid? LoanProductId { get; set; }
        public Guid? LoanCaseId { get; set; }
        public decimal TotalShares { get; set; }
        public decimal CommittedShares { get; set; }
        public decimal AmountGuaranteed { get; set; }
        public decimal AmountPledged { get; set; }
        public double AppraisalFactor { get; set; }
        public byte ApprovalStatus { get; set; }
    }
}
