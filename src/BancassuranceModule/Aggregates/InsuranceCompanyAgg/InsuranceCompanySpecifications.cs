/*
 * Builds query specifications for insurance companies; InsuranceFullText starts from DefaultSpec
 * and narrows it by description.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceCompanyAgg
{
	public static class InsuranceCompanySpecifications
	{
        public static Specification<InsuranceCompany> DefaultSpec()
		{
			return new TrueSpecification<InsuranceCompany>();
		}

        public static Specification<InsuranceCompany> InsuranceFullText(String text)
		{
			var specDefault = DefaultSpec();
            Specification<InsuranceCompany> spec = specDefault;

            // Null, empty or whitespace text returns the default spec unchanged; otherwise it is
            // ANDed with a substring match on Description, e.g. "Life" keeps companies whose
            // description contains "Life".
            if (!String.IsNullOrWhiteSpace(text))
            {
				Specification<InsuranceCompany> orSpecs = new DirectSpecification<InsuranceCompany>(c => c.Description.Contains(text));
				spec &= orSpecs;
            }

            return spec;
		}
    }
}
