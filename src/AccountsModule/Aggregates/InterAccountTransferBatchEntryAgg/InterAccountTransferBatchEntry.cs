using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.ChartOfAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.InterAccountTransferBatchEntryAgg
{
    public class InterAccountTransferBatchEntry : Entity
    {
        public Guid InterAccountTransferBatchId { get; set; }
        public virtual InterAccountTransferBatch InterAccountTransferBatch { get; private set; }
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
        public int Status { get; set; }
    }
}
