using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg
{
    /// <summary>
    /// A department, known by its Description. Requisitions, purchase requisitions, assets,
    /// inventory, dispatch notes and temporary employees refer to it; requisition, purchase
    /// requisition and dispatch note searches match its Description.
    /// </summary>
    public class Department : Entity
    {
        public string Description { get; set; }
    }
}
