/*
 * Holds the header of one loan aging run, namely batch number, reference, date filter and cut-off
 * date, which entries reference through LoanAgingSpoolId.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanAgingSpoolAgg
{
    public class LoanAgingSpool : Entity
    {
        #region <Constructors> 
        public LoanAgingSpool()
        {
        }
        #endregion
        #region <Primitive Properties>

        public int BatchNumber { get; set; }

        public string Reference { get; set; }

        public byte DateFilter { get; set; }

        public DateTime CutOffDate { get; set; }
        #endregion


    }
}
