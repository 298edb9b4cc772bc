/*
 * Records that a membership class requires a product, given as a byte product code plus the target
 * product's Id. TargetProductId has no navigation property here; only MembershipClassId does.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.MembershipClassObligatoryProductAgg
{
    public class MembershipClassObligatoryProduct : Entity
    {
        public System.Guid MembershipClassId { get; set; }
        public virtual MembershipClass MembershipClass { get; private set; }
        public byte ProductCode { get; set; }
        public System.Guid TargetProductId { get; set; }

        public MembershipClassObligatoryProduct()
        {
        }
    }
}
