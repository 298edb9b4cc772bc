using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestAgg
{
    /// <summary>
    /// A loan request. It declares no members of its own; its history rows, guarantors and attached
    /// loans refer to it.
    /// </summary>
    public class LoanRequest : Entity
    {
    }
}
