/*
 * Builds query specifications over patient-to-service links: a default that matches every row, and
 * a filter on the patient key.
 */
#region Using Directives

using System;
using Domain.Seedwork.Specification;

#endregion

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientMorgueServiceAgg {
    public static class MorguePatientMorgueServiceSpecifications { //See chapter 9: Specification
        public static Specification<MorguePatientMorgueService> DefaultSpec() {
            return new TrueSpecification<MorguePatientMorgueService>();
        }

        /// <summary>
        /// Gives every service line of one patient; if none exist, the result is empty.
        /// </summary>
        public static ISpecification<MorguePatientMorgueService> WithMorguePatientId(Guid morguePatientId) {
            return new DirectSpecification<MorguePatientMorgueService>(x => x.MorguePatientId == morguePatientId);
        }
    }    
}
