/*
 * Builds query specifications for risk classification modes: an unfiltered default, one that
 * selects the current mode, and a description search that returns every mode when the text is null
 * or whitespace.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RiskClassificationModeAgg
{
    public static class RiskClassificationModeSpecifications
    {
        public static Specification<RiskClassificationMode> DefaultSpec()
        {
            Specification<RiskClassificationMode> specification = new TrueSpecification<RiskClassificationMode>();
            return specification;
        }
        /// <summary>
        /// Matches modes that are active and not locked. A newly created mode matches only after
        /// Activate is called, and if several modes qualify, all of them match.
        /// </summary>
        public static Specification<RiskClassificationMode> CurrentRiskClassificationMode()
        {
            return new DirectSpecification<RiskClassificationMode>(x =>
                x.IsLocked == false && x.IsActive == true);
        }

        public static Specification<RiskClassificationMode> RiskClassificationModeFullText(
          string text)
        {
            Specification<RiskClassificationMode> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<RiskClassificationMode> spec = new DirectSpecification<RiskClassificationMode>(
                    c => c.Description.Contains(text));

                specification &= spec;

            }

            return specification;
        }
    }
}
