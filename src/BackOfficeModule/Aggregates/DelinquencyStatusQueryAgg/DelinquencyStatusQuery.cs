/*
 * Stores one delinquency status request: the identity and loan amount sent, and the delinquency
 * code, summary, transaction id, error flag, API codes and raw replies that come back.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.DelinquencyStatusQueryAgg
{
    public class DelinquencyStatusQuery : Entity
    {
        public byte Status { get; set; }

        public byte ReportType { get; set; }

        public byte IdentityType { get; set; }

        public string IdentityNumber { get; set; }

        public decimal LoanAmount { get; set; }

        /// <summary>
        /// A byte code kept beside the free-text DelinquencySummary. The specifications here do not
        /// filter on it.
        /// </summary>
        public byte DelinquencyCode { get; set; }

        public string DelinquencySummary { get; set; }

        public string TransactionId { get; set; }

        public bool HasError { get; set; }

        public string APICode { get; set; }

        public string APICodeDescription { get; set; }

        public string ThirdPartyResponse { get; set; }
        
        public string ThirdPartyWalletResponse { get; set; }
    }
}
