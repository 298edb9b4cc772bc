using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestAgg
{
    public class LoanRequest : Entity
    {
    }
}
