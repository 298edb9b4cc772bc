/*
 * Creates a membership class from caller values, calls GenerateNewIdentity and stamps CreatedDate
 * with DateTime.Now. Code and every bool flag are not set here, so they keep their defaults of 0
 * and false.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.InvestmentProductAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.SavingsProductAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesAgg;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg
{
    public static class MembershipClassFactory
    {
        public static MembershipClass CreateMembershipClass(System.Guid? numberingSeriesId, System.Guid? principalInvestmentProductId, System.Guid? principalSavingsProductId, string description, double kycScoreThreshold, int customerType, int membershipTerminationNoticePeriod, System.DateTime? initialStatementDate, string prefix, string suffix)
        {
            var membershipClass = new MembershipClass();
            membershipClass.GenerateNewIdentity();
            // Both null and Guid.Empty are stored as null, so the two ways of passing "no
            // selection" end up the same. The two product Ids below follow the same rule.
            membershipClass.NumberingSeriesId = numberingSeriesId == null || numberingSeriesId == System.Guid.Empty ? null : numberingSeriesId;
            membershipClass.PrincipalInvestmentProductId = principalInvestmentProductId == null || principalInvestmentProductId == System.Guid.Empty ? null : principalInvestmentProductId;
            membershipClass.PrincipalSavingsProductId = principalSavingsProductId == null || principalSavingsProductId == System.Guid.Empty ? null : principalSavingsProductId;
            membershipClass.Description = description;
            membershipClass.KYCScoreThreshold = kycScoreThreshold;
            // Explicit narrowing cast with no range check: in an unchecked context an int above
            // 255 keeps only its low byte, e.g. 257 becomes 1, and -1 becomes 255.
            membershipClass.CustomerType = (byte)customerType;
            membershipClass.MembershipTerminationNoticePeriod = membershipTerminationNoticePeriod;
            membershipClass.InitialStatementDate = initialStatementDate;
            membershipClass.Prefix = prefix;
            membershipClass.Suffix = suffix;
            membershipClass.CreatedDate = System.DateTime.Now;

            return membershipClass;
        }
    }
}
