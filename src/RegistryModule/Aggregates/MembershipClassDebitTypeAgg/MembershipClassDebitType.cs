/*
 * Links a debit type to a membership class. MembershipClassId is nullable here even though its
 * factory always fills it, and both links are set through the Id properties because the navigation
 * setters are private.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Domain.MainBoundedContext.AccountsModule.Aggregates.DebitTypeAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassDebitTypeAgg
{
    public class MembershipClassDebitType : Entity
    {
        public System.Guid? MembershipClassId { get; set; }
        public virtual MembershipClass MembershipClass { get; private set; }
        public System.Guid DebitTypeId { get; set; }
        public virtual DebitType DebitType { get; private set; }

        public MembershipClassDebitType()
        {
        }
    }
}
