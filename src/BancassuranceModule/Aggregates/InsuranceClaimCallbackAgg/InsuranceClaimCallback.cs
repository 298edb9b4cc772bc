/*
 * Holds a stored callback record for an insurance client: a third-party reference, a counter, an
 * open flag, and whether the third party was notified and what it replied.
 */
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClientAgg;
using Domain.Seedwork;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClaimCallbackAgg
{
    public class InsuranceClaimCallback : Entity
    {
        public Guid InsuranceClientId { get; set; }
        /// <summary>
        /// The setter is private, so callers link a client by assigning InsuranceClientId rather
        /// than this navigation.
        /// </summary>
        public virtual InsuranceClient InsuranceClient { get; private set; }
        public string ThirdPartyReference { get; set; }
        public int Count { get; set; }
        public bool Open { get; set; }
        public bool IsThirdPartyNotified { get; set; }
        public string ThirdPartyResponse { get; set; }

    }
}
