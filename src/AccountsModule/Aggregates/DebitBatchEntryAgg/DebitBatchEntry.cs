using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DebitBatchEntryAgg
{
    /// <summary>
    /// One line of a debit batch: the customer account it applies to, a Multiplier, a BasisValue
    /// and a reference. Both keys are plain Guids with no navigation.
    /// </summary>
    public class DebitBatchEntry : Entity
    {
        public Guid DebitBatchId { get; set; }
        public Guid CustomerAccountId { get; set; }
        public double Multiplier { get; set; }
        public decimal BasisValue { get; set; }
        public string Reference { get; set; }
    }
}
