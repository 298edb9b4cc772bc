/*
 * Produces specifications for filtering insurance products, with FullText refining the DefaultSpec
 * result by description.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceProductAgg
{
	public static class InsuranceProductSpecifications
    {
        public static Specification<InsuranceProduct> DefaultSpec()
		{
			return new TrueSpecification<InsuranceProduct>();
		}

        public static Specification<InsuranceProduct> FullText(String text)
		{
			var specDefault = DefaultSpec();
            Specification<InsuranceProduct> spec = specDefault;

            // Blank or null text returns DefaultSpec as is; otherwise Description must also
            // contain the text, e.g. "Motor" matches a product described as "Motor Comprehensive".
            if (!String.IsNullOrWhiteSpace(text))
            {
				Specification<InsuranceProduct> orSpecs = new DirectSpecification<InsuranceProduct>(c => c.Description.Contains(text));
				spec &= orSpecs;
            }

            return spec;
		}
    }
}
