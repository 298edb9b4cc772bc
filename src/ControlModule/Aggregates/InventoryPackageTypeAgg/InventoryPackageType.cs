/*
 * Holds a package type record: a description and remarks on top of the Entity base.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InventoryPackageTypeAgg
{
    public class InventoryPackageType : Entity
    {
        public string Description { get; set; }
        public string Remarks { get; set; }
    }
} 
