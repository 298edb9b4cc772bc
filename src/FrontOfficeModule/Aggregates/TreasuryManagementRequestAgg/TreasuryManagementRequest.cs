/*
 * Records a treasury management request within a branch and posting period. It carries a
 * TreasuryTrail, whose source and destination ids and descriptions the specifications filter and
 * search on. It also holds a Denomination, an optional variance, a byte status, and authorization
 * and posting details that are set after creation.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.TreasuryManagementRequestAgg
{
    public class TreasuryManagementRequest : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        public Guid PostingPeriodId { get; set; }
        public virtual PostingPeriod PostingPeriod { get; private set; }
        /// <summary>
        /// Unlike the Branch and PostingPeriod navigations, this has a public setter, and the
        /// factory assigns it directly.
        /// </summary>
        public virtual TreasuryTrail TreasuryTrail { get; set; }
        public virtual Denomination Denomination { get; set; }
        public string PrimaryDescription { get; set; }
        public string SecondaryDescription { get; set; }
        public string Reference { get; set; }
        public decimal? Variance { get; set; }
        public byte Status { get; set; }
        public string AuthorizedBy { get; set; }
        public string AuthorizationRemarks { get; set; }
        public DateTime? AuthorizedDate { get; set; }
        public string PostedBy { get; set; }
        public DateTime? PostedDate { get; set; }
    }
}
