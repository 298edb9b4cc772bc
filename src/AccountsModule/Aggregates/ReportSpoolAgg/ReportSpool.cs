/*
 * Holds the parameters of a report spool: a date filter code, a cut-off date, a Duration, a
 * reference and an optional command timeout. ReportSpoolFactory creates each spool with a new
 * identity and a local-time CreatedDate.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolAgg
{
    public class ReportSpool : Entity
    {
        public int BatchNumber { get; set; }
        public string Reference { get; set; }
        public byte DateFilter { get; set; }
        public DateTime CutOffDate { get; set; }
        public virtual Duration Duration { get; set; }
        public int? CommandTimeout { get; set; }
    }

    public static class ReportSpoolFactory
    {
        public static ReportSpool CreateReportSpool(int dateFilter, DateTime cutOffDate, Duration duration, string reference, int? commandTimeout)
        {
            ReportSpool rs = new ReportSpool();
            rs.GenerateNewIdentity();
            // dateFilter is narrowed to byte without a range check. BatchNumber is not set here,
            // so it stays 0.
            rs.DateFilter = (byte)dateFilter;
            rs.CutOffDate = cutOffDate;
            rs.Duration = duration;
            rs.Reference = reference;
            rs.CommandTimeout = commandTimeout;
            rs.CreatedDate = DateTime.Now;
            return rs;
        }
    }
}
