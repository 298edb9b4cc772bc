/*
 * Ties a system transaction code to a commission by Guid, along with a byte charge-benefactor
 * value.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.TextAlertCommissionAgg
{
    /// <summary>
    /// Class that represents the unique TextAlertCommission aggregate root
    /// </summary>
    public class TextAlertCommission : Entity
    {
        public Int32 SystemTransactionCode { get; set; }
        public Guid CommissionId { get; set; }
        public virtual Commission Commission { get; private set; }
        /// <summary>
        /// TextAlertCommissionFactory takes this value as an Int32 and casts it to byte.
        /// </summary>
        public Byte ChargeBenefactor { get; set; }
    }
}
