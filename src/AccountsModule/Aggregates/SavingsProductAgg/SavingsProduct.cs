using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.SavingsProductAgg
{
    /// <summary>
    /// A savings product. It declares no members of its own; membership classes (as principal
    /// savings product), loan disbursement modes, withdrawal settlement modes, vehicle fleet
    /// products and emolument types refer to it.
    /// </summary>
    public class SavingsProduct : Entity
    {
    }
}
