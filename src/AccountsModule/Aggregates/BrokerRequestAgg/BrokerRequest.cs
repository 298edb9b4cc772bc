using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BrokerRequestAgg
{
    /// <summary>
    /// A broker request: customer and point-of-sale terminal, the transaction's type, code, amount
    /// and card number, the callback payload and the incoming payload in cipher and plain text.
    /// </summary>
    public class BrokerRequest : Entity
    {
        /// <summary>
        /// CustomerId and PointOfSaleTerminalId are null when absent (the factory stores Guid.Empty
        /// as null); neither has a navigation.
        /// </summary>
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
