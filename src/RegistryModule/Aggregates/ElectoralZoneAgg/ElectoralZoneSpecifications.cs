/*
 * Supplies specifications for querying ElectoralZone: match-all, a text search on description or
 * remarks, and zones with no parent. Each one starts from TrueSpecification and is narrowed
 * through the Specification & and | operators.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ElectoralZoneAgg
{
    public static class ElectoralZoneSpecifications
    {
        public static Specification<ElectoralZone> DefaultSpec()
        {
            Specification<ElectoralZone> specification = new TrueSpecification<ElectoralZone>();

            return specification;
        }

        public static Specification<ElectoralZone> ElectoralZoneFullText(string text)
        {
            Specification<ElectoralZone> specification = DefaultSpec();
            // Null or blank text skips the filter, and the spec then matches every zone.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<ElectoralZone> listSpecification1 = new DirectSpecification<ElectoralZone>(c => c.Description.Contains(text));
                Specification<ElectoralZone> listSpecification2 = new DirectSpecification<ElectoralZone>(c => c.Remarks.Contains(text));
                specification &= listSpecification1 | listSpecification2;
            }

            return specification;
        }

        public static ISpecification<ElectoralZone> ParentElectoralZones()
        {
            // Root zones are those with a null ParentId. The factory stores Guid.Empty parents as
            // null, so those zones match too.
            ISpecification<ElectoralZone> specification = new TrueSpecification<ElectoralZone>() & new DirectSpecification<ElectoralZone>(c => c.ParentId == null);

            return specification;
        }
    }
}
