using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchEntryAgg
{
    /// <summary>
    /// One line of an inter-account transfer batch: an apportioned amount with its from, to and
    /// component codes, customer and ledger accounts and their contras, descriptions and reference.
    /// </summary>
    public class InterAccountTransferBatchEntry : Entity
    {
        public Guid InterAccountTransferBatchId { get; set; }
        public virtual InterAccountTransferBatch InterAccountTransferBatch { get; private set; }
        /// <summary>
        /// The four account keys are null when not given (the factory turns Guid.Empty into null).
        /// Only CustomerAccountId and ChartOfAccountId have navigations.
        /// </summary>
        public Guid? CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public Guid? ContraCustomerAccountId { get; set; }
        public Guid? ChartOfAccountId { get; set; }
        public virtual ChartOfAccount ChartOfAccount { get; private set; }
        public Guid? ContraChartOfAccountId { get; set; }
        public byte ApportionFrom { get; set; }
        public byte ApportionTo { get; set; }
        public byte ApportionedComponent { get; set; }
        public decimal ApportionedAmount { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// Compared with Status values (Completed, Authorized) by the specifications; the factory
        /// does not set it, so a new entry has 0.
        /// </summary>
        public int Status { get; set; }
    }
}
