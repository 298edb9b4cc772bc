/*
 * Builds a new discrepancy for a reconciliation period by giving it a fresh identity, copying the
 * period id, the eight column values and the remarks exactly as passed, and stamping CreatedDate
 * with the local time.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelReconciliationDiscrepancyAgg
{
    public static class AlternateChannelReconciliationDiscrepancyFactory
    {
        public static AlternateChannelReconciliationDiscrepancy CreateAlternateChannelReconciliationDiscrepancy(Guid alternateChannelReconciliationPeriodId, string column1, string column2, string column3, string column4, string column5, string column6, string column7, string column8, string remarks)
        {
            AlternateChannelReconciliationDiscrepancy discrepancy = new AlternateChannelReconciliationDiscrepancy();
            // The identity is generated first, so the returned object already carries its key.
            // Status and Outcome are not set here and keep the byte default of zero.
            discrepancy.GenerateNewIdentity();
            discrepancy.AlternateChannelReconciliationPeriodId = alternateChannelReconciliationPeriodId;
            discrepancy.Column1 = column1;
            discrepancy.Column2 = column2;
            discrepancy.Column3 = column3;
            discrepancy.Column4 = column4;
            discrepancy.Column5 = column5;
            discrepancy.Column6 = column6;
            discrepancy.Column7 = column7;
            discrepancy.Column8 = column8;
            discrepancy.Remarks = remarks;
            discrepancy.CreatedDate = DateTime.Now;
            return discrepancy;
        }
    }
}
