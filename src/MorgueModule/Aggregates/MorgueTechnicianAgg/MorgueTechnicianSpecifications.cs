/*
 * Builds technician search specifications: a match-all default, and a free-text search that ORs
 * substring checks on FirstName and OtherNames.
 */
#region Using Directives

using System.Linq;
using Domain.Seedwork.Specification;

#endregion

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTechnicianAgg {
    public static class MorgueTechnicianSpecifications {
        public static Specification<MorgueTechnician> DefaultSpec() {
            return new TrueSpecification<MorgueTechnician>();
        }

        /// <summary>
        /// Null, empty or whitespace text returns the match-all default. Otherwise the text OR is
        /// ANDed onto it, so "ann" keeps a technician with FirstName "Joann" or with "ann" anywhere
        /// in OtherNames.
        /// </summary>
        public static Specification<MorgueTechnician> FullText(string text) {
            Specification<MorgueTechnician> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text)) {
                // ReSharper disable ConvertToLambdaExpression
                var firstNameSpec   = new DirectSpecification<MorgueTechnician>(
                    c => c.FirstName.Contains(text)
                );

                var otherNameSpec = new DirectSpecification<MorgueTechnician>(
                    c => c.OtherNames.Contains(text) 
                );
                // ReSharper restore ConvertToLambdaExpression

                specification &= firstNameSpec | otherNameSpec;
            }

            return specification;
        }
    }
}
