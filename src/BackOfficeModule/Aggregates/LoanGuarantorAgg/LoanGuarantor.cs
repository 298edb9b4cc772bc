using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanGuarantorAgg
{
    public class LoanGuarantor : Entity
    {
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
