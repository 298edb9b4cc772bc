/*
 * Links one MobileToBankTerminal to one Commission through their ids, with navigation properties
 * that outside code cannot set.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankTerminalAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankTerminalCommissionAgg
{
    public class MobileToBankTerminalCommission : Domain.Seedwork.Entity
    {
        /// <summary>
        /// Callers set the ids, because the navigations have private setters.
        /// </summary>
        public Guid MobileToBankTerminalId { get; set; }
        public virtual MobileToBankTerminal MobileToBankTerminal { get; private set; }

        public Guid CommissionId { get; set; }
        public virtual Commission Commission { get; private set; }
    }
}
