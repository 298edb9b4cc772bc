/*
 * Holds one line of an emolument batch: the customer account it targets, the beneficiary and
 * reference text, a byte status, optional autowire details, and the text exchanged with a third
 * party (outgoing and incoming, each in cipher and plain form, plus a callback body). It has no
 * logic of its own. EmolumentBatchEntryFactory assigns its identity and keys.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchEntryAgg
{
    public class EmolumentBatchEntry : Entity
    {

        public Guid EmolumentBatchId { get; set; }
        public virtual EmolumentBatch EmolumentBatch { get; private set; }

        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public string Beneficiary { get; set; }
        public string Reference { get; set; }

        /// <summary>
        /// Stored as a raw byte; nothing here limits its range.
        /// </summary>
        public byte Status { get; set; }

        public decimal? AutowireAmount { get; set; }
        public string AutowireAccountNumber { get; set; }
        public bool Autowire { get; set; }

        public string ExceptionMessage { get; set; }
        public bool IsThirdPartyNotified { get; set; }

        public string ThirdPartyResponse { get; set; }

        public string OutgoingCipherTextPayload { get; set; }

        public string OutgoingPlainTextPayload { get; set; }

        public string IncomingCipherTextPayload { get; set; }

        public string IncomingPlainTextPayload { get; set; }

        public string CallbackPayload { get; set; }

    }
}
