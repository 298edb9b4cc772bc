/*
 * Record of one consumer score query. It holds the request inputs (report type, identity type and
 * number, mobile flag) and a byte status. It also holds the outcome fields, such as score, as-at
 * date, transaction id, error flag, API code and the raw third-party responses.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.ConsumerScoreQueryAgg
{
    public class ConsumerScoreQuery : Entity
    {
        public byte Status { get; set; }
        public byte ReportType { get; set; }
        public byte IdentityType { get; set; }
        public string IdentityNumber { get; set; }
        public int CreditScore { get; set; }
        public DateTime? AsAt { get; set; }
        public string Category { get; set; }
        public string TransactionId { get; set; }
        public bool HasError { get; set; }
        public bool MobileScore { get; set; }
        public string APICode { get; set; }
        public string APICodeDescription { get; set; }
        public string ThirdPartyResponse { get; set; }
        public string ThirdPartyWalletResponse { get; set; }
    }
}
