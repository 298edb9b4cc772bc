/*
 * Static query predicates over CompanyDashboardSetting built on the Seedwork specification types.
 * They offer a match-all default and expression filters by role, by company plus dashboard code,
 * and by role plus dashboard code. Each call returns a new specification object that captures its
 * arguments in a lambda.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyDashboardSettingAgg
{
    public static class CompanyDashboardSettingSpecifications
    {
        public static Specification<CompanyDashboardSetting> DefaultSpec()
        {
            // TrueSpecification matches every entity, so filtering with it returns all settings.
            return new TrueSpecification<CompanyDashboardSetting>();
        }

        public static Specification<CompanyDashboardSetting> CompanyDashboardSettingWithRoleId(
            Guid roleId)
        {
            // Matches only on role, so it returns that role's settings for every company and
            // dashboard code.
            return new DirectSpecification<CompanyDashboardSetting>(m =>
                m.RoleId == roleId);
        }

        public static Specification<CompanyDashboardSetting> CompanyDashboardSettingWithCompanyIdDashboardCode(
            Guid companyId, int dashboardCode)
        {
            // Both conditions must hold; for example, company C with code 3 matches only C's
            // settings whose DashboardCode is 3.
            return new DirectSpecification<CompanyDashboardSetting>(m =>
                m.CompanyId == companyId && m.DashboardCode == dashboardCode);
        }

        public static Specification<CompanyDashboardSetting> CompanyDashboardSettingWithRoleIdDashboardCode(
            Guid roleId, int dashboardCode)
        {
            // Same pairing as above but keyed by role, so settings for that role and code under
            // any company all match.
            return new DirectSpecification<CompanyDashboardSetting>(m =>
                m.RoleId == roleId && m.DashboardCode == dashboardCode);
        }
    }
}
