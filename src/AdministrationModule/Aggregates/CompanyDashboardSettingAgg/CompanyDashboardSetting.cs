/*
 * Entity holding one dashboard setting for a company: a dashboard code, the role it applies to,
 * and a cap in days. CompanyId and RoleId are plain settable keys next to their navigation
 * properties.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.RoleAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.CompanyDashboardSettingAgg
{
    public class CompanyDashboardSetting : Entity
    {
        #region Navigation Properties
        public Guid CompanyId { get; set; }
        public virtual Aggregates.CompanyAgg.Company Company { get; private set; }

        #endregion

        public int DashboardCode { get; set; }

        public Guid RoleId { get; set; }

        /// <summary>
        /// Unlike Company, this navigation property has a public setter.
        /// </summary>
        public virtual Role Role { get; set; }
        public int DaysCap { get; set; }

        public CompanyDashboardSetting()
        { }
    }
}
