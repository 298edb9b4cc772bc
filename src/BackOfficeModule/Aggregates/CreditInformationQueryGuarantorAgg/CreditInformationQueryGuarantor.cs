/*
 * Guarantor recorded against a credit information query. It holds just an account number and an
 * identity number and links to its parent through CreditInformationQueryId, since the navigation
 * property has a private setter.
 */
using System;
using Domain.Seedwork;

using Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryAgg;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CreditInformationQueryGuarantorAgg
{
    public class CreditInformationQueryGuarantor : Entity
    {
        #region Navigation Properties

        public Guid CreditInformationQueryId { get; set; }
        public virtual CreditInformationQuery CreditInformationQuery { get; private set; }

        #endregion


        public string AccountNumber { get; set; }
        public string IdentityNumber { get; set; }

        public CreditInformationQueryGuarantor()
        {
        }
    }
}
