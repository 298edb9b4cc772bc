using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg
{
    /// <summary>
    /// A posting period: a description and the date span it covers. Batches, budgets, journal
    /// archives, registers and other records refer to it, and some of their searches match its
    /// Description.
    /// </summary>
    public class PostingPeriod : Entity
    {
        public string Description { get; set; }
        public virtual Duration Duration { get; set; }

        /// <summary>
        /// The setter is private and the class has UnLock but no Lock, so nothing here sets it to
        /// true.
        /// </summary>
        public bool IsLocked { get; private set; }

        public void UnLock()
        {
            if (IsLocked)
                IsLocked = false;
        }
    }
}
