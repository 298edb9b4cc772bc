/*
 * Links one CellReference and its decimal CellValue, tagged with an Interval and an IntervalType
 * code, to its parent ReportSpool through the required ReportSpoolId.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ReportSpoolAgg
{
    public class ReportSpoolExtension : Entity
    {
        public Guid ReportSpoolId { get; set; }
        public virtual ReportSpool ReportSpool { get; private set; }
        public int Interval { get; set; }
        public byte IntervalType { get; set; }
        public string CellReference { get; set; }
        public decimal CellValue { get; set; }
        public string ExceptionMessage { get; set; }
    }
}
