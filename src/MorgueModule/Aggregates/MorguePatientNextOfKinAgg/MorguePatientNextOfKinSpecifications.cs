/*
 * Builds query specifications for next-of-kin rows: a default that matches every row, a filter on
 * the patient key, and a filter on the patient key plus the IsPrimary flag.
 */
#region Using Directives

using System;
using Domain.Seedwork.Specification;

#endregion

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientNextOfKinAgg {
    public static class MorguePatientNextOfKinSpecifications { //See chapter 9: Specification
        public static Specification<MorguePatientNextOfKin> DefaultSpec() {
            return new TrueSpecification<MorguePatientNextOfKin>();
        }

        public static ISpecification<MorguePatientNextOfKin> WithMorguePatientId(Guid morguePatientId) {
            return new DirectSpecification<MorguePatientNextOfKin>(x => x.MorguePatientId == morguePatientId);
        }

        /// <summary>
        /// Both conditions must hold. If several rows of one patient are flagged primary, all of
        /// them match; nothing here limits the result to one.
        /// </summary>
        public static ISpecification<MorguePatientNextOfKin> PrimaryNextOfKin(Guid morguePatientId) {
            return new DirectSpecification<MorguePatientNextOfKin>(x => x.MorguePatientId == morguePatientId &&
                x.IsPrimary);
        }
    }    
}
