using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// Holds the fields of a customer-to-business mobile money payment notification. It also holds
    /// a fuzzy-match score that compares an input value with a test value.
    /// </summary>
    public class ConsumerToBusinessPayload : ValueObject< ConsumerToBusinessPayload>
    {

        /// <summary>
        /// Enum Type
        /// </summary>
        public byte Status { get; private set; }
        /// <summary>
        /// The user’s mobile number that initiated the C2B transaction
        /// </summary>
        public string MSISDN { get; private set; }
        /// <summary>
        /// Organization receiving the funds.
        /// </summary>
        public string BusinessShortCode { get; private set; }
        /// <summary>
        /// Unique identifier to identify a transaction.
        /// </summary>
        public string TransID { get; private set; }
        /// <summary>
        /// The amount that was transacted.
        /// </summary>
        public decimal? TransAmount { get; private set; }
        /// <summary>
        /// The timestamp of the completion of the transaction.Date and time represented in GMT+0 time in the format: YYYYMMDDHHmmss
        /// </summary>
        public string TransTime { get; private set; }
        /// <summary>
        /// This a is a reference to the customer. Its optional.Only used for Paybill and HO
        /// </summary>
        public string BillRefNumber { get; private set; }
        /// <summary>
        /// This is information requested from the customer based on KYC as setup by the client during Configurations. on (Max Size - 100)
        /// </summary>
        public string KYCInfo { get; private set; }


        /// <summary>
        /// The Levenshtein fields record the compared strings and their similarity percentage. All
        /// are optional and may stay null when no comparison was made.
        /// </summary>
        public Guid? OriginIdentifier { get; private set; }
        public string LevenshteinScoreInputValue { get; private set; }
        public string LevenshteinScoreTestValue { get; private set; }
        public double? LevenshteinScorePercentage { get; private set; }


        public ConsumerToBusinessPayload(
            int status,
            string msisdn,
            string businessShortCode,
            string transID,
            decimal? transAmount,
            string transTime,
            string billRefNumber,
            string kycInfo,
            Guid? originIdentifier,
            string levenshteinScoreInputValue,
            string levenshteinScoreTestValue,
            double? levenshteinScorePercentage
        )
        {
            // The status int is narrowed to a byte without a check. Values outside 0 to 255 wrap.
            Status = (byte)status;
            MSISDN = msisdn;
            BusinessShortCode = businessShortCode;
            TransID = transID;
            TransAmount = transAmount;
            // TransTime stays the raw YYYYMMDDHHmmss string, for example "20240131153000" for
            // 15:30:00 GMT+0. No parsing happens here, so malformed values are stored as they are.
            TransTime = transTime;
            BillRefNumber = billRefNumber;
            KYCInfo = kycInfo;
            // An empty Guid is collapsed to null, as in the other payloads.
            OriginIdentifier = 
                (( originIdentifier != null && originIdentifier != Guid.Empty ) ? originIdentifier : default(Guid?));

            LevenshteinScoreInputValue = levenshteinScoreInputValue;
            LevenshteinScoreTestValue = levenshteinScoreTestValue;
            LevenshteinScorePercentage = levenshteinScorePercentage;
        }
        /// <summary>
        /// Parameterless constructor for Entity Framework materialization.
        /// </summary>
        private ConsumerToBusinessPayload() { }

    }
}
