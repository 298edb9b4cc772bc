using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitBatchEntryAgg
{
    public class DebitBatchEntry : Entity
    {
        public Guid DebitBatchId { get; set; }
        public Guid CustomerAccountId { get; set; }
        public double Multiplier { get; set; }
        public decimal BasisValue { get; set; }
        public string Reference { get; set; }
    }
}
