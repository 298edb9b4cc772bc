/*
 * Builds a new ad hoc population register query from raw request values. It gives the query a
 * fresh identity first, then copies the fields and stamps a local-time creation date. Missing or
 * empty optional ids are stored as null, and the int codes are narrowed to bytes.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AdhocPopulationRegisterQueryAgg
{
    public static class AdhocPopulationRegisterQueryFactory
    {
        public static AdhocPopulationRegisterQuery CreateAdhocPopulationRegisterQuery(Guid? branchId, Guid? alternateChannelActivationRequestId
            , int origin, int identityType, string identityNumber, string identitySerialNumber
            , string remarks)
        {
            var adhocPopulationRegisterQuery = new AdhocPopulationRegisterQuery();

            adhocPopulationRegisterQuery.GenerateNewIdentity();

            // Guid.Empty is treated the same as null, so a caller passing Guid.Empty leaves the
            // field unset rather than storing an empty id.
            adhocPopulationRegisterQuery.BranchId = branchId != null && branchId != Guid.Empty ? branchId : null;
            adhocPopulationRegisterQuery.AlternateChannelActivationRequestId = alternateChannelActivationRequestId != null && alternateChannelActivationRequestId != Guid.Empty ? alternateChannelActivationRequestId : null;
            // The casts do no range check: in the default unchecked context an origin of 300 is
            // stored as 44.
            adhocPopulationRegisterQuery.Origin = (byte)origin;
            adhocPopulationRegisterQuery.IdentityType = (byte)identityType;
            adhocPopulationRegisterQuery.IdentityNumber = identityNumber;
            adhocPopulationRegisterQuery.IdentitySerialNumber = identitySerialNumber;
       
            adhocPopulationRegisterQuery.Remarks = remarks;
            adhocPopulationRegisterQuery.CreatedDate = DateTime.Now;
            
            return adhocPopulationRegisterQuery;
        }


    }
}
