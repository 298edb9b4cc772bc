/*
 * Supplies TrainingType filters: a match-all default and a full-text variant built on it.
 */
using System;
using System.Linq;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TrainingTypeAgg
{
    public static class TrainingTypeSpecifications
    {
        public static Specification<TrainingType> DefaultSpec()
        {
            return new TrueSpecification<TrainingType>();
        }
        public static Specification<TrainingType> FullText(string filterText)
        {
            Specification<TrainingType> spec = DefaultSpec();
            // Null or whitespace text keeps every row. Otherwise only types whose description
            // contains the text as a substring remain, so "fire" keeps "Basic fire drills".
            if (!string.IsNullOrWhiteSpace(filterText))
            {
                var specTemp = new DirectSpecification<TrainingType>(c => c.Description.Contains(filterText));
                spec &= specTemp;
            }
            return spec;
        }
    }
}
