/*
 * Creates a new enquiry with a fresh identity and a creation time, copying the caller's customer,
 * origin, service type, transaction code and remarks; Status and the fulfilment and utilization
 * fields keep their defaults.
 */
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelServiceEnquiryAgg
{
    /// <summary>
    /// Factory class for domain entity: AlternateChannelServiceEnquiry
    /// </summary>
    public static class AlternateChannelServiceEnquiryFactory
    {
        public static AlternateChannelServiceEnquiry CreateAlternateChannelServiceEnquiry(Guid customerId, int origin, Guid? originIdentifier, string transactionCode, int serviceType,
            string remarks)
        {
            var alternatechannelserviceenquiry = new AlternateChannelServiceEnquiry();

            //Set the properties for default value
            alternatechannelserviceenquiry.GenerateNewIdentity();
            alternatechannelserviceenquiry.CustomerId = customerId;
            // Unchecked int-to-byte cast: values outside 0 to 255 wrap without error, e.g. 257
            // becomes 1; the same holds for serviceType below.
            alternatechannelserviceenquiry.Origin = (byte)origin;
            alternatechannelserviceenquiry.OriginIdentifier = originIdentifier;
            alternatechannelserviceenquiry.TransactionCode = transactionCode;
            alternatechannelserviceenquiry.ServiceType = (byte)serviceType;
            alternatechannelserviceenquiry.Remarks = remarks;
            // DateTime.Now gives local time, not UTC.
            alternatechannelserviceenquiry.CreatedDate = DateTime.Now;

            return alternatechannelserviceenquiry;

        }
    }
}
