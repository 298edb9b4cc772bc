/*
 * Builds query specifications for system modules, each usable alone or combined with the others.
 */
using Domain.Seedwork.Specification;

using System;
using System.Linq;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.SystemModuleAgg
{
    public static class SystemModuleSpecifications
    {
        public static Specification<SystemModule> DefaultSpec()
        {
            return new TrueSpecification<SystemModule>();
        }

        /// <summary>
        /// Null or whitespace text returns DefaultSpec unchanged; otherwise Description must
        /// contain the text.
        /// </summary>
        public static Specification<SystemModule> FullText(string text)
        {
            Specification<SystemModule> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                var textSpecs = new DirectSpecification<SystemModule>(c => c.Description.Contains(text));
                specification &= textSpecs;
            }

            return specification;
        }

        public static Specification<SystemModule> Code(int code)
        {
            return new DirectSpecification<SystemModule>(c => c.Code == code);
        }

        /// <summary>
        /// Unlike FullText, this requires Description to equal the argument exactly, so "Sales"
        /// does not match "Sales Reports".
        /// </summary>
        public static Specification<SystemModule> Description(string description)
        {
            return new DirectSpecification<SystemModule>(c => c.Description == description);
        }

        /// <summary>
        /// Treats a module as active only while IsLocked is false.
        /// </summary>
        public static Specification<SystemModule> IsActive()
        {
            return new DirectSpecification<SystemModule>(c => c.IsLocked == false);
        }
    }
}
