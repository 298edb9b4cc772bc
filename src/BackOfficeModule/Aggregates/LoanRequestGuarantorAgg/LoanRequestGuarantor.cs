/*
 * Entity naming one customer as guarantor on a loan request, with a serial number, an optional
 * amount, a byte status and remarks.
 */
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanRequestGuarantorAgg
{
    public class LoanRequestGuarantor : Seedwork.Entity
    {
        public Guid LoanRequestId { get; set; }
        public virtual LoanRequest LoanRequest { get; private set; }

        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }

        public int SerialNumber { get; set; }
        /// <summary>
        /// Null means no amount was given; the factory passes the value through unchanged.
        /// </summary>
        public Nullable<decimal> Amount { get; set; }
        public byte Status { get; set; }
        public string Remarks { get; set; }
    }
}
