/*
 * Builds query specifications over TextAlertCommission: one that matches everything, one that
 * filters by system transaction code, and one that filters by code and commission Guid together.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Linq.Expressions;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.TextAlertCommissionAgg
{
    /// <summary>
    /// Specifications for TextAlertCommission aggregate
    /// </summary>
    public static class TextAlertCommissionSpecifications
    {
        /// <summary>
        /// default specification by example.
        /// </summary>
        /// <returns>the specification object created.</returns>
        public static Specification<TextAlertCommission> DefaultSpec()
        {
            return new TrueSpecification<TextAlertCommission>();
        }

        public static ISpecification<TextAlertCommission> TextAlertCommission(Int32 systemTransactionCode)
        {
            // ANDing with TrueSpecification leaves the set matched by the code filter unchanged.
            return new TrueSpecification<TextAlertCommission>() &
                new DirectSpecification<TextAlertCommission>(x => x.SystemTransactionCode == systemTransactionCode);
        }

        /// <summary>
        /// Matches only entries whose code and commission Guid both equal the arguments, so one
        /// code can map to several commissions, and each pair is looked up separately.
        /// </summary>
        public static Specification<TextAlertCommission> SystemTransactionCodeAndCommissionId(Int32 systemTransactionCode, Guid commissionId)
        {
            return new DirectSpecification<TextAlertCommission>(m => m.SystemTransactionCode == systemTransactionCode && m.CommissionId == commissionId);
        }
    }
}
