/*
 * Creates a new InsuranceClaimCallback with its own identity, copies every argument unchanged onto
 * the matching property, and stamps the creation time.
 */
using Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClientAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClaimCallbackAgg
{
    public static class InsuranceClaimCallbackFactory
    {
        public static InsuranceClaimCallback CreateInsuranceClaimCallback(Guid insuranceClientId, string thirdPartyReference,
            int count, bool open, bool isThirdPartyNotified, string thirdPartyResponse)
        {
            InsuranceClaimCallback insuranceClaimCallback = new InsuranceClaimCallback();
            // The identity is generated here, before any field is set, so callers never assign an
            // Id themselves.
            insuranceClaimCallback.GenerateNewIdentity();
            insuranceClaimCallback.InsuranceClientId = insuranceClientId;
            insuranceClaimCallback.ThirdPartyReference = thirdPartyReference;
            insuranceClaimCallback.Count = count;
            insuranceClaimCallback.Open = open;
            insuranceClaimCallback.IsThirdPartyNotified = isThirdPartyNotified;
            insuranceClaimCallback.ThirdPartyResponse = thirdPartyResponse;
            // DateTime.Now is the local time of the machine running this code, not UTC and not the
            // database clock.
            insuranceClaimCallback.CreatedDate = DateTime.Now;
            return insuranceClaimCallback;
        }
    }
}
