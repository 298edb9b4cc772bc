/*
 * Maps a channel type and a known charge type, both ints, to a commission through CommissionId,
 * together with a ChargeBenefactor byte; the specifications in this module find rows by that type
 * pair.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CommissionAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelTypeCommissionAgg
{
    /// <summary>
    /// Aggregate root
    /// </summary>
    public class AlternateChannelTypeCommission : Entity
    {
        #region Constructors
        public AlternateChannelTypeCommission()
        {

        }
        #endregion

        #region Properties
        public int AlternateChannelType { get; set; }
        
        public Guid CommissionId { get; set; }

        /// <summary>
        /// The setter is private, so callers link a commission through CommissionId.
        /// </summary>
        public virtual Commission Commission
        {
            get;
            private set;
        }

        /// <summary>
        /// See KnownChargeType
        /// </summary>
        public int KnownChargeType { get; set; }
        public byte ChargeBenefactor { get; set; }
        #endregion
    }
}
