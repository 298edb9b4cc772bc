/*
 * A discrepancy row tied to one reconciliation period through
 * AlternateChannelReconciliationPeriodId, holding eight free-text columns, remarks and two byte
 * codes. The period navigation property has a private setter, so code outside the class links a
 * discrepancy to its period only by setting the id.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationPeriodAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationDiscrepancyAgg
{
    public class AlternateChannelReconciliationDiscrepancy : Entity
    {
        public Guid AlternateChannelReconciliationPeriodId { get; set; }
        public virtual AlternateChannelReconciliationPeriod AlternateChannelReconciliationPeriod { get; private set; }
        public string Column1 { get; set; }
        public string Column2 { get; set; }
        public string Column3 { get; set; }
        public string Column4 { get; set; }
        public string Column5 { get; set; }
        public string Column6 { get; set; }
        public string Column7 { get; set; }
        public string Column8 { get; set; }
        public string Remarks { get; set; }
        public byte Status { get; set; }
        public byte Outcome { get; set; }
    }
}
