/*
 * Entity holding four strings for a mobile-originated message: MSISDN, Body, ShortCode and
 * SystemTraceAuditNumber, none of them validated here.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MobileOriginatedMessageAgg
{
    public class MobileOriginatedMessage : Entity
    {
        #region Public Properties

        public string MSISDN { get; set; }
        public string Body { get; set; }
        public string ShortCode { get; set; }
        public string SystemTraceAuditNumber { get; set; }

        #endregion
    }
}
