#region Using Directives

using Domain.Seedwork.Specification;

#endregion

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueServiceAgg { //See chapter 9: Specification
    public static class MorgueServiceSpecifications { //See chapter 9: Specification
        public static Specification<MorgueService> DefaultSpec() {
            return new TrueSpecification<MorgueService>();
        }

        /// <summary>
        /// Blank or null text returns the match-all default; other text keeps services whose
        /// Description contains it.
        /// </summary>
        public static ISpecification<MorgueService> FullText(string text) {
            Specification<MorgueService> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text)) {
                // Despite the variable name, this checks Description only.
                var companyNameOrAlternativeNameSpec = new DirectSpecification<MorgueService>(
                    x => x.Description.Contains(text));

                specification &= companyNameOrAlternativeNameSpec;
            }

            return specification;
        }
    }
}
