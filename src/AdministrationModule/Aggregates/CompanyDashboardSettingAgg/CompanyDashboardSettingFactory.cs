/*
 * Creates a CompanyDashboardSetting with a new identity and the given company, dashboard code,
 * role and day cap, with no range checks.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyDashboardSettingAgg
{
    public static class CompanyDashboardSettingFactory
    {
        public static CompanyDashboardSetting CreateCompanyDashboardSetting(Guid companyId,
            int dashboardCode, Guid roleId, int daysCap)
        {
            CompanyDashboardSetting item = new CompanyDashboardSetting();
            // The identity is assigned before the fields are set, and no CreatedDate is set here.
            item.GenerateNewIdentity();
            item.CompanyId = companyId;
            item.DashboardCode = dashboardCode;
            item.RoleId = roleId;
            item.DaysCap = daysCap;


            return item;
        }
    }
}
