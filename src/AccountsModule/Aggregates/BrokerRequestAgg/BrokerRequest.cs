using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BrokerRequestAgg
{
    public class BrokerRequest : Entity
    {
        public Guid? CustomerId { get; set; }
        public Guid? PointOfSaleTerminalId { get; set; }
        public byte TransactionType { get; set; }
        public string TransactionCode { get; set; }
        public decimal TransactionAmount { get; set; }
        public string CardNumber { get; set; }
        public string CallbackPayload { get; set; }
        public string UniqueTransactionIdentifier { get; set; }
        public string IncomingCipherTextPayload { get; set; }
        public string IncomingPlainTextPayload { get; set; }
        public string SystemTraceAuditNumber { get; set; }
    }
}
