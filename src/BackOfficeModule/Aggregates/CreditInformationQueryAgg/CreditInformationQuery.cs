/*
 * Record of one credit information query. It holds the request inputs (report type and reason,
 * identity type and number, loan amount, application reference) plus a wide, flat set of report
 * fields stored as scalar properties. Account lines, guarantors, score trends and monthly scores
 * are separate entities that point back through CreditInformationQueryId.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg
{
    public class CreditInformationQuery : Entity
    {
        /// <summary>
        /// Byte status. FullText filters on it exactly, and ThirdPartyNotifiableQueries selects
        /// rows where it equals 1.
        /// </summary>
        public byte Status { get; set; }
        public byte ReportType { get; set; }
        public byte ReportReason { get; set; }
        public byte IdentityType { get; set; }
        public string IdentityNumber { get; set; }
        public string ApplicationRefNo { get; set; }
        /// <summary>
        /// Decimal here, whereas ConsumerScoreQuery stores its score as int and the metro score
        /// trend stores scores as strings.
        /// </summary>
        public decimal CreditScore { get; set; }
        public string DelinquencyCode { get; set; }
        public bool IsGuarantor { get; set; }
        /// <summary>
        /// Account counts per lender sector (bank, MFB, MFI, SACCO and other), each split into
        /// three buckets: NPA, performing and NPA history.
        /// </summary>
        public int SectorBankAccountNPA { get; set; }
        public int SectorBankAccountPerforming { get; set; }
        public int SectorBankAccountNPAHistory { get; set; }
        public int SectorMFBAccountNPA { get; set; }
        public int SectorMFBAccountPerforming { get; set; }
        public int SectorMFBAccountNPAHistory { get; set; }
        public int SectorMFIAccountNPA { get; set; }
        public int SectorMFIAccountPerforming { get; set; }
        public int SectorMFIAccountNPAHistory { get; set; }
        public int SectorSACCOAccountNPA { get; set; }
        public int SectorSACCOAccountPerforming { get; set; }
        public int SectorSACCOAccountNPAHistory { get; set; }
        public int SectorOTHERAccountNPA { get; set; }
        public int SectorOTHERAccountPerforming { get; set; }
        public int SectorOTHERAccountNPAHistory { get; set; }
        /// <summary>
        /// Counts over trailing 12, 6 and 3 month windows for bounced cheques, credit applications
        /// and enquiries.
        /// </summary>
        public int BouncedChequesLast12Months { get; set; }
        public int BouncedChequesLast6Months { get; set; }
        public int BouncedChequesLast3Months { get; set; }
        public int CreditApplicationsLast12Months { get; set; }
        public int CreditApplicationsLast6Months { get; set; }
        public int CreditApplicationsLast3Months { get; set; }
        public int EnquiriesLast12Months { get; set; }
        public int EnquiriesLast6Months { get; set; }
        public int EnquiriesLast3Months { get; set; }
        /// <summary>
        /// The requested amount, set by the factory. The decimal totals below default to 0 until
        /// assigned.
        /// </summary>
        public decimal LoanAmount { get; set; }
        public string TransactionId { get; set; }
        public bool HasError { get; set; }
        public bool HasFraud { get; set; }
        public string APICode { get; set; }
        public string APICodeDescription { get; set; }
        public string ThirdPartyResponse { get; set; }
        public string ThirdPartyWalletResponse { get; set; }
        public string CustomerName { get; set; }
        public string VerifiedName { get; set; }
        public string ReportedName { get; set; }
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Current days in arrears, alongside the highest and lowest values held in the next two
        /// fields.
        /// </summary>
        public int DaysInArrears { get; set; }
        public int HighestDaysInArrears { get; set; }
        public int LowestDaysInArrears { get; set; }
        public decimal MaxCreditScore { get; set; }
        public decimal MinCreditScore { get; set; }
        /// <summary>
        /// Outstanding and overdue totals, each also split into NPA, NPA history and performing
        /// parts.
        /// </summary>
        public decimal TotalOutstandingAmount { get; set; }
        public decimal TotalOutstandingNPA { get; set; }
        public decimal TotalOutstandingNPAHistory { get; set; }
        public decimal TotalOutstandingPerforming { get; set; }
        public decimal TotalOverdueAmount { get; set; }
        public decimal TotalOverdueNPA { get; set; }
        public decimal TotalOverdueNPAHistory { get; set; }
        public decimal TotalOverduePerforming { get; set; }
        /// <summary>
        /// Mobile loan figures kept apart from the generic account counts that follow.
        /// </summary>
        public decimal AveragePrincipalMobileLoansActive { get; set; }
        public decimal AveragePrincipalMobileLoansClosed { get; set; }
        public int GenericAccountCount { get; set; }
        public int GenericAccountCountClosed { get; set; }
        public int GenericAccountInArrearsCount { get; set; }
        public int GenericAccountNPACount { get; set; }
        public int MobileAccountCountActive { get; set; }
        public int MobileAccountCountClosed { get; set; }
        public int MobileAccountInArrearsCount { get; set; }
        public int MobileAccountNPACount { get; set; }
        public decimal TotalMonthlyInstalmentGeneric { get; set; }
        /// <summary>
        /// Held as a string, unlike the other amounts, so any supplied text is kept without
        /// parsing.
        /// </summary>
        public string IncomeEstimationAmount { get; set; }
        public int NegativeHistoryIndicator { get; set; }
        public int NPLFlag { get; set; }
        public decimal OutstandingBalance { get; set; }
    }
}
