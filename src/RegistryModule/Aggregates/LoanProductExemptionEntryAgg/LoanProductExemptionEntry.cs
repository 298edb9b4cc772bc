/*
 * Holds one customer's entry under a loan product exemption, with free-text remarks. The two Guid
 * properties carry the links, while the navigation properties have private setters, so outside
 * code links the records by setting the Ids.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.LoanProductExemptionEntryAgg
{
    public class LoanProductExemptionEntry : Entity
    {
        public System.Guid LoanProductExemptionId { get; set; }
        public virtual LoanProductExemption LoanProductExemption { get; private set; }
        public System.Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public string Remarks { get; set; }

        public LoanProductExemptionEntry()
        {
        }
    }
}
