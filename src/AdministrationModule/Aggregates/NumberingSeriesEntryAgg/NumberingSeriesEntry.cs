/*
 * Entity for one numbered entry of a numbering series, linked to its series by NumberingSeriesId.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesAgg;
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.NumberingSeriesEntryAgg
{
    public class NumberingSeriesEntry : Seedwork.Entity
    {
        public Guid NumberingSeriesId { get; set; }
        /// <summary>
        /// Navigation has a private setter, so callers change the link through NumberingSeriesId
        /// only.
        /// </summary>
        public virtual NumberingSeries NumberingSeries { get; private set; }

        public int SequentialNumber { get; set; }
        public byte Status { get; set; }
        public string Reference { get; set; }
    }
}
