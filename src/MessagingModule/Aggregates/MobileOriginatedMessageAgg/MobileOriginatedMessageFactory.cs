/*
 * Builds a MobileOriginatedMessage with a new identity, copies the four strings unchanged and
 * stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MobileOriginatedMessageAgg
{
    public static class MobileOriginatedMessageFactory
    {
        /// <summary>
        /// Callers must pass systemTraceAuditNumber before shortCode; both are strings, so swapping
        /// them still compiles and stores each value in the other field.
        /// </summary>
        public static MobileOriginatedMessage CreateMobileOriginatedMessage(string msisdn, string body, string systemTraceAuditNumber, string shortCode)
        {
            var mobileOriginatedMessage = new MobileOriginatedMessage();

            mobileOriginatedMessage.GenerateNewIdentity();

            mobileOriginatedMessage.MSISDN = msisdn;
            mobileOriginatedMessage.Body = body;
            mobileOriginatedMessage.ShortCode = shortCode;
            mobileOriginatedMessage.SystemTraceAuditNumber = systemTraceAuditNumber;
            mobileOriginatedMessage.CreatedDate = DateTime.Now;

            return mobileOriginatedMessage;
        }
    }
}
