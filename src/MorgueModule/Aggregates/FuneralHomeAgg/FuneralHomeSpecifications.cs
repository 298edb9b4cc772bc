/*
 * Builds funeral-home filters. DefaultSpec matches everything, and FullText adds a
 * description-contains condition only when the text is not blank, so null, empty or whitespace
 * text returns every funeral home.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.FuneralHomeAgg
{
    public static class FuneralHomeSpecifications
    {
        public static Specification<FuneralHome> DefaultSpec()
        {
            return new TrueSpecification<FuneralHome>(); //Where
        }

        public static Specification<FuneralHome> FullText(string text)
        {
            var spec = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec10 = new DirectSpecification<FuneralHome>(x => x.Description.Contains(text));
                spec = spec.And(spec10);
            }
            return spec;
        }
    }
}
