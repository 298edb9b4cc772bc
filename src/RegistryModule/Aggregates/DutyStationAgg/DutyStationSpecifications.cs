/*
 * Builds query specifications over DutyStation: a match-all default, a free-text filter and a
 * filter for top-level stations. Each one starts from TrueSpecification and is narrowed with the &
 * and | operators of Specification.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.DutyStationAgg
{
    public static class DutyStationSpecifications
    {
        public static Specification<DutyStation> DefaultSpec()
        {
            Specification<DutyStation> specification = new TrueSpecification<DutyStation>();

            return specification;
        }

        public static Specification<DutyStation> DutyStationFullText(string text)
        {
            Specification<DutyStation> specification = DefaultSpec();
            // Null, empty or whitespace-only text keeps the match-all spec, so every station is
            // returned; a text of "  " filters nothing.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<DutyStation> listSpecification1 = new DirectSpecification<DutyStation>(c => c.Description.Contains(text));
                Specification<DutyStation> listSpecification2 = new DirectSpecification<DutyStation>(c => c.Remarks.Contains(text));
                // The result is true AND (Description contains text OR Remarks contains text).
                specification &= listSpecification1 | listSpecification2;
            }

            return specification;
        }

        public static ISpecification<DutyStation> ParentDutyStations()
        {
            ISpecification<DutyStation> specification = new TrueSpecification<DutyStation>() & new DirectSpecification<DutyStation>(c => c.ParentId == null);

            return specification;
        }
    }
}
