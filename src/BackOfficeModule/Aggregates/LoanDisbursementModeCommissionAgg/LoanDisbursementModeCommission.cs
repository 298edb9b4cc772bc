/*
 * Link entity joining one loan disbursement mode to one commission by their ids, with virtual
 * navigation properties whose setters are private, so links are set through the id properties.
 */
#region

using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeAgg;
using Domain.Seedwork;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeCommissionAgg
{
    public class LoanDisbursementModeCommission : Entity
    {
        public LoanDisbursementModeCommission()
        {
        }

        public Guid LoanDisbursementModeId { get; set; }
        public virtual LoanDisbursementMode LoanDisbursementMode { get; private set; }
        public Guid CommissionId { get; set; }
        public virtual Commission Commission { get; private set; }
    }
}
