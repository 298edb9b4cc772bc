using System;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg
{
    public class PostingPeriod : Entity
    {
        public string Description { get; set; }
        public virtual Duration Duration { get; set; }

        public bool IsLocked { get; private set; }

        public void UnLock()
        {
            if (IsLocked)
                IsLocked = false;
        }
    }
}
