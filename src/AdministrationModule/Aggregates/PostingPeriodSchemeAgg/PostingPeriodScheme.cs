/*
 * Holds one month's entry within a posting period: the parent period's key and navigation
 * property, the month and a status, each stored as a byte, a Duration value object and free-text
 * remarks.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodSchemeAgg
{
    public class PostingPeriodScheme : Entity
    {
        public PostingPeriodScheme()
        { }

        public Guid PostingPeriodId { get; set; }

        public virtual PostingPeriodAgg.PostingPeriod PostingPeriod { get; private set; }

        public byte Month { get; set; }

        public virtual Duration Duration { get; set; }

        public byte Status { get; set; }

        public string Remarks { get; set; }
    }
}
