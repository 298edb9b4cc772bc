/*
 * Specifications for finding PayrollNumberType rows: a match-all default, lookup by Id, the
 * unlocked default type, and a free-text filter on Description.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PayrollNumberTypeAgg
{
    public static class PayrollNumberTypeSpecifications
    {
        public static Specification<PayrollNumberType> DefaultSpec()
        {
            return new TrueSpecification<PayrollNumberType>();
        }

        /// <summary>
        /// Specification by Id
        /// </summary>
        /// <param name="payrollNumberTypeId"></param>
        /// <returns></returns>
        public static Specification<PayrollNumberType> PayrollNumberTypeWithId(Guid payrollNumberTypeId)
        {
            // Guid.Empty is not special-cased; it matches only a row whose Id is empty.
            return new DirectSpecification<PayrollNumberType>(x => x.Id == payrollNumberTypeId);
        }

        /// <summary>
        /// Specification of the unlocked default
        /// </summary>
        /// <returns></returns>
        public static Specification<PayrollNumberType> DefaultPayrollNumberType()
        {
            // A type flagged as default but locked is excluded, so if the only default is locked
            // this matches nothing; several unlocked defaults would all match.
            return new DirectSpecification<PayrollNumberType>(x => !x.IsLocked && x.IsDefault);
        }

        /// <summary>
        /// Specification by full text
        /// </summary>
        /// <returns></returns>
        public static Specification<PayrollNumberType> PayrollNumberTypeFullText(string text)
        {
            Specification<PayrollNumberType> spec = DefaultSpec();

            // Null or whitespace text leaves the match-all default, so every type is returned.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var nameSpec = new DirectSpecification<PayrollNumberType>(c => c.Description.Contains(text));
                spec &= nameSpec;
            }
            return spec;
        }
    }
}
