/*
 * Builds a match-all default and a text search over RiskRegister. The search narrows the default
 * only when it is given non-blank text.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.RiskRegisterAgg
{
    public static class RiskRegisterSpecifications
    {
        public static Specification<RiskRegister> DefaultSpec()
        {
            Specification<RiskRegister> spec = new TrueSpecification<RiskRegister>();
            return spec;
        }

        public static Specification<RiskRegister> FullText(string text)
        {
            Specification<RiskRegister> spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                var textSepecDescription = new DirectSpecification<RiskRegister>(c => c.Description.Contains(text));
                var textSepecOwner = new DirectSpecification<RiskRegister>(c => c.Owner.Contains(text));
                // A risk matches when the text occurs in its Description or in its Owner. Blank
                // text skips this step, and every risk is returned.
                spec &= textSepecDescription | textSepecOwner;
            }

            return spec;
        }
    }
}
