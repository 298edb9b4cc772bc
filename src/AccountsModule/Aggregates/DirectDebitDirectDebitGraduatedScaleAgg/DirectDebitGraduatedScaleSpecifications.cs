/*
 * Builds query specifications for DirectDebitGraduatedScale lookups. DefaultSpec places no
 * condition, so it matches every scale. The two other methods restrict the result to the scales of
 * one direct debit by comparing DirectDebitId, which is how the tiers of a single direct debit are
 * selected.
 */
using Domain.Seedwork.Specification;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitGraduatedScaleAgg;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitDirectDebitGraduatedScaleAgg
{
    public static class DirectDebitGraduatedScaleSpecifications
    {
        public static Specification<AccountsModule.Aggregates.DirectDebitGraduatedScaleAgg.DirectDebitGraduatedScale> DefaultSpec()
        {
            Specification<AccountsModule.Aggregates.DirectDebitGraduatedScaleAgg.DirectDebitGraduatedScale> specification = new TrueSpecification<AccountsModule.Aggregates.DirectDebitGraduatedScaleAgg.DirectDebitGraduatedScale>();
            return specification;
        }

        public static ISpecification<DirectDebitGraduatedScale> DirectDebitGraduatedScaleWithDirectDebitId(Guid directDebitId)
        {
            // The Guid is captured as given, so Guid.Empty is compared literally and matches only
            // scales stored with an empty DirectDebitId; it is never treated as "any direct
            // debit".
            ISpecification<DirectDebitGraduatedScale> specification = new DirectSpecification<DirectDebitGraduatedScale>(x => x.DirectDebitId == directDebitId);
            return specification;
        }
                    
        public static ISpecification<DirectDebitGraduatedScale> DirectDebitGraduatedScaleWithDirectDebitIdAndFilterText(Guid directDebitId, string text)
        {
            ISpecification<DirectDebitGraduatedScale> specification = new DirectSpecification<DirectDebitGraduatedScale>(x => x.DirectDebitId == directDebitId);
            return specification;
        }
    }
}
