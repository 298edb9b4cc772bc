/*
 * Creates a PostingPeriod with a new identity, a description, a Duration value and the local time
 * as CreatedDate.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg
{
    public static class PostingPeriodFactory
    {
        public static PostingPeriod CreatePostingPeriod(string description, Duration duration)
        {
            var item = new PostingPeriod();

            item.GenerateNewIdentity();

            item.Description = description;
            item.Duration = duration;
            item.CreatedDate = DateTime.Now;
            // UnLock runs last, so the new period's lock state is set by an explicit call and not
            // left to its default.
            item.UnLock();

            return item;
        }
    }
}
