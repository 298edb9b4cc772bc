/*
 * Holds one cheque truncation record as a persisted entity, optionally tied to a customer account.
 * Nearly every business field, including amounts and posting date, is kept as free text. Instances
 * are built by ChequeTruncationRequestFactory and queried through
 * ChequeTruncationRequestSpecifications.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ChequeTruncationRequestAgg
{
    public class ChequeTruncationRequest: Entity
    {
        #region Attributes

        public Guid? CustomerAccountId { get; set; }
        /// <summary>
        /// The setter is private, so code outside the class links an account by setting
        /// CustomerAccountId rather than assigning this property.
        /// </summary>
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public string ResultCode { get; set; }
        public string Reason { get; set; }
        public byte Type { get; set; }
        /// <summary>
        /// The specifications compare this byte against an int status argument, so only values 0 to
        /// 255 can ever match.
        /// </summary>
        public byte Status { get; set; }
        public string Currency { get; set; }
        public string RefNumber { get; set; }
        public string DRAccount { get; set; }
        /// <summary>
        /// Amounts are strings, so no numeric range or format is enforced at this level.
        /// </summary>
        public string DRAmount { get; set; }
        public string CRAccount { get; set; }
        public string CRAmount { get; set; }
        public string PostingDate { get; set; }
        public string Narrative { get; set; }
        public string MICR { get; set; }
        public string ChequeNumber { get; set; }
        public string Inputter { get; set; }
        public string BranchNumber { get; set; }
        public string Comments { get; set; }
        public string Indicator { get; set; }
        public string UnpaidCode { get; set; }
        public string TransactionType { get; set; }

        #endregion Attributes
    }
}
