/*
 * Disposal request for one asset at one branch, carrying the reason, a condition code, a record
 * status, the price, and separate audit and authorization trails.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.ControlModule.Aggregates.AssetAgg;
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetDisposalAgg
{
    public class AssetDisposal : Entity
    {
        #region Constructors

        public AssetDisposal() { }

        #endregion

        #region Properties

        public Guid AssetId { get; set; }
        public virtual Asset Asset { get; private set; }

        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }

        public string Reason { get; set; }

        public byte Condition { get; set; }
        /// <summary>
        /// AssetDisposalsByRecordStatusWithDateRange filters on this value.
        /// </summary>
        public byte RecordStatus { get; set; }

        public decimal DisposalPrice { get; set; }
        public string AuditedBy { get; set; }
        public string AuditRemarks { get; set; }
        /// <summary>
        /// Audit and authorization fields are nullable and AssetDisposalFactory leaves them unset,
        /// so a new disposal has none.
        /// </summary>
        public DateTime? AuditedDate { get; set; }

        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }
        #endregion
    }
}
