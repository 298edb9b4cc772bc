/*
 * A stored customer service enquiry: it holds the customer's Guid, the origin, service type and
 * status as bytes, a transaction code and remarks, and who fulfilled and who utilized it and when,
 * with both dates null until set.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelServiceEnquiryAgg
{
    /// <summary>
    /// Aggregate root
    /// </summary>
    public class AlternateChannelServiceEnquiry : Entity
    {
        #region Constructors
        public AlternateChannelServiceEnquiry()
        {

        }
        #endregion

        #region Properties
        public Guid CustomerId { get; set; }

        /// <summary>
        /// The setter is private, so code links a customer by setting CustomerId, as the factory
        /// does.
        /// </summary>
        public virtual Customer Customer
        {
            get;
            private set;
        }

        public byte Origin { get; set; }
        public Guid? OriginIdentifier { get; set; }
        public string TransactionCode { get; set; }
        public byte ServiceType { get; set; }
        public byte Status { get; set; }
        public string Remarks { get; set; }
        public string FulFilledBy { get; set; }
        public DateTime? FulFilledDate { get; set; }
        public string UtilizedBy { get; set; }
        public DateTime? UtilizedDate { get; set; }
        #endregion
    }
}
