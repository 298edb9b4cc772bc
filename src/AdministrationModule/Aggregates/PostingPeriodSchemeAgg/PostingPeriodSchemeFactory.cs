/*
 * Creates a PostingPeriodScheme for a posting period, a month and a duration, with a new identity
 * and a local-time CreatedDate. Status and Remarks keep their default values.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodSchemeAgg
{
    /// <summary>
    /// Factory to create occurences of type PostingPeriodScheme
    /// </summary>
    public static class PostingPeriodSchemeFactory
    {
        public static PostingPeriodScheme CreatePostingPeriodScheme(Guid postingPeriodId, int month, Duration duration)
        {
            var entity = new PostingPeriodScheme();
            entity.GenerateNewIdentity();
            entity.PostingPeriodId = postingPeriodId;
            // The int month is cast to byte; in the default unchecked context, values above 255
            // wrap, so 257 would be stored as 1.
            entity.Month = (byte)month;
            entity.Duration = duration;
            entity.CreatedDate = DateTime.Now;
            return entity;
        }
    }
}
