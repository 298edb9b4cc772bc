/*
 * Records one stakeholder of a credit information query as three free-form strings (identity type,
 * identity number and stakeholder type), linked to the query by its id.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryStakeholderAgg
{
    public class CreditInformationQueryStakeholder : Entity
    {
        public Guid CreditInformationQueryId { get; set; }

        /// <summary>
        /// The setter is private, so code links a stakeholder by setting CreditInformationQueryId
        /// and lets the entity framework fill this navigation.
        /// </summary>
        public virtual CreditInformationQuery CreditInformationQuery { get; private set; }

        public string IdentityType { get; set; }

        public string IdentityNumber { get; set; }

        public string StakeholderType { get; set; }
    }
}
