/*
 * Holds one bank-to-mobile transaction record with its routing bytes, account and transaction
 * identifiers, amount, the cipher and plain payloads received and sent, IPN delivery state and an
 * overall status. The byte-sized codes are stored as raw numbers and are not validated here.
 */
using System;





using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;

using Domain.Seedwork;



namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankToMobileRequestAgg

{
    public class BankToMobileRequest : Entity

    {

        #region Primitive Properties



        /// <summary>
        /// Nullable, so a request can exist without a customer account; BankToMobileRequestFactory
        /// never sets it.
        /// </summary>
        public Guid? CustomerAccountId { get; set; }



        public byte Origin { get; set; }



        public byte TransactionType { get; set; }



        public string AccountNumber { get; set; }



        public string TransactionCode { get; set; }



        public string UniqueTransactionIdentifier { get; set; }



        public decimal TransactionAmount { get; set; }



        public string CallbackPayload { get; set; }



        public string IncomingCipherTextPayload { get; set; }



        public string IncomingPlainTextPayload { get; set; }



        /// <summary>
        /// The factory sets neither outgoing payload nor any IPN field or Status, so these start as
        /// null, false or 0.
        /// </summary>
        public string OutgoingCipherTextPayload { get; set; }



        public string OutgoingPlainTextPayload { get; set; }



        public bool IPNEnabled { get; set; }



        public byte IPNStatus { get; set; }



        public string IPNResponse { get; set; }



        public string SystemTraceAuditNumber { get; set; }



        public byte Status { get; set; }

        #endregion



        #region Navigation Properties







        public  virtual CustomerAccount CustomerAccount { get; private set; } 

        #endregion

    }

}
