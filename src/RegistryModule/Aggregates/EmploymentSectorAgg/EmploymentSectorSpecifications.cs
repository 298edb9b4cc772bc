/*
 * Builds specifications over EmploymentSector: a match-all default, a lookup by Id and a
 * description search. Each one narrows TrueSpecification with &=, so a call with no filter still
 * yields a valid spec that matches every row.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmploymentSectorAgg
{
    public static class EmploymentSectorSpecifications
    {
        public static Specification<EmploymentSector> DefaultSpec()
        {
            Specification<EmploymentSector> specification = new TrueSpecification<EmploymentSector>();

            return specification;
        }

        public static Specification<EmploymentSector> EmploymentSectorWithId(Guid employmentSectorId)
        {
            Specification<EmploymentSector> selectedEmploymentSectorSpecification = DefaultSpec();
            var selectedEmploymentSectorSpecification1 = new DirectSpecification<EmploymentSector>(c => c.Id == employmentSectorId);
            // ANDing with the true spec leaves only the Id test, so at most one sector matches
            // when Ids are unique.
            selectedEmploymentSectorSpecification &= selectedEmploymentSectorSpecification1;

            return selectedEmploymentSectorSpecification;
        }

        public static Specification<EmploymentSector> EmploymentSectorFullText(string text)
        {
            Specification<EmploymentSector> specification = DefaultSpec();

            // Only Description is searched here, not remarks; null or blank text returns the
            // match-all spec.
            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<EmploymentSector> listSpecification1 = new DirectSpecification<EmploymentSector>(c => c.Description.Contains(text));

                specification &= listSpecification1;
            }

            return specification;
        }
    }
}
