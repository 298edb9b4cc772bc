/*
 * Builds query specifications over PayToFosaEvent records. There is a match-all default and three
 * date-range searches: one with no status, one exact on Status, and one exact on Status and
 * RecordStatus. Each search can add a free-text match across five text fields. A queue selection
 * returns recent queued, active events. Entity Framework translates the specifications to SQL, and
 * the queue method's SqlFunctions calls tie it to SQL Server.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.PayToFosaEventAgg
{
    /// <summary>
    /// Defines the <see cref="PayToFosaEventSpecifications" />
    /// </summary>
    public static class PayToFosaEventSpecifications
    {
        /// <summary>
        /// The DefaultSpec
        /// </summary>
        /// <returns>The <see cref="Specification{PayToFosaEvent}"/></returns>
        public static Specification<PayToFosaEvent> DefaultSpec()
        {
            // TrueSpecification adds no condition, so every event matches.
            Specification<PayToFosaEvent> specification = new TrueSpecification<PayToFosaEvent>();
            return specification;
        }

        /// <summary>
        /// The PayToFosaEventWithDateAndFilter
        /// </summary>
        /// <param name="startDate">The startDate<see cref="DateTime"/></param>
        /// <param name="endDate">The endDate<see cref="DateTime"/></param>
        /// <param name="text">The text<see cref="string"/></param>
        /// <returns>The <see cref="Specification{PayToFosaEvent}"/></returns>
        public static Specification<PayToFosaEvent> PayToFosaEventWithDateAndFilter(DateTime startDate, DateTime endDate, string text)
        {
            // Only endDate passes through AdjustTimeSpan; startDate is used as given, including
            // any time part. The range test below is inclusive at both ends.
            endDate = endDate.AdjustTimeSpan();
            Specification<PayToFosaEvent> specification = new DirectSpecification<PayToFosaEvent>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            // Null or whitespace-only text leaves only the date filter. Other text is not trimmed,
            // so leading and trailing spaces stay part of the search term.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // LINQ to Entities translates string.Contains into a LIKE search for the text
                // anywhere in the column, and a null column never matches. The five conditions are
                // grouped with | and joined to the date range with &, so a hit in any one field is
                // enough.
                var nameSpecification = new DirectSpecification<PayToFosaEvent>(c => c.TransactionId.Contains(text));
                var typeSpecification = new DirectSpecification<PayToFosaEvent>(c => c.TransactionType.Contains(text));
                var accountNoSpecification = new DirectSpecification<PayToFosaEvent>(c => c.AcctNo.Contains(text));
                var paymentRefSpecification = new DirectSpecification<PayToFosaEvent>(c => c.PaymentRef.Contains(text));
                var narrationSpecification = new DirectSpecification<PayToFosaEvent>(c => c.Narration.Contains(text));
                specification = specification & (nameSpecification | typeSpecification | accountNoSpecification | paymentRefSpecification | narrationSpecification);
            }

            return specification;
        }

        /// <summary>
        /// The PayToFosaEventWithDateAndFilter
        /// </summary>
        /// <param name="status">The status<see cref="int"/></param>
        /// <param name="startDate">The startDate<see cref="DateTime"/></param>
        /// <param name="endDate">The endDate<see cref="DateTime"/></param>
        /// <param name="text">The text<see cref="string"/></param>
        /// <returns>The <see cref="Specification{PayToFosaEvent}"/></returns>
        public static Specification<PayToFosaEvent> PayToFosaEventWithDateAndFilter(int status, DateTime startDate, DateTime endDate, string text)
        {
            // This overload works like the first one and adds an exact Status match to the date
            // range.
            endDate = endDate.AdjustTimeSpan();
            Specification<PayToFosaEvent> specification = new DirectSpecification<PayToFosaEvent>(x => x.Status == status
            && x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // This text block is identical in all three overloads, so a change to the searched
                // fields must be made in each copy to keep the searches consistent.
                var nameSpecification = new DirectSpecification<PayToFosaEvent>(c => c.TransactionId.Contains(text));
                var typeSpecification = new DirectSpecification<PayToFosaEvent>(c => c.TransactionType.Contains(text));
                var accountNoSpecification = new DirectSpecification<PayToFosaEvent>(c => c.AcctNo.Contains(text));
                var paymentRefSpecification = new DirectSpecification<PayToFosaEvent>(c => c.PaymentRef.Contains(text));
                var narrationSpecification = new DirectSpecification<PayToFosaEvent>(c => c.Narration.Contains(text));
                specification = specification & (nameSpecification | typeSpecification | accountNoSpecification | paymentRefSpecification | narrationSpecification);
            }

            return specification;
        }

        /// <summary>
        /// The PayToFosaEventWithDateAndFilter
        /// </summary>
        /// <param name="status">The status<see cref="int"/></param>
        /// <param name="recordStatus">The recordStatus<see cref="int"/></param>
        /// <param name="startDate">The startDate<see cref="DateTime"/></param>
        /// <param name="endDate">The endDate<see cref="DateTime"/></param>
        /// <param name="text">The text<see cref="string"/></param>
        /// <returns>The <see cref="Specification{PayToFosaEvent}"/></returns>
        public static Specification<PayToFosaEvent> PayToFosaEventWithDateAndFilter(int status, int recordStatus, DateTime startDate, DateTime endDate, string text)
        {
            endDate = endDate.AdjustTimeSpan();
            // Status and RecordStatus must both match exactly, on top of the inclusive date range.
            Specification<PayToFosaEvent> specification = new DirectSpecification<PayToFosaEvent>(
            x => x.Status == status && x.RecordStatus == recordStatus && x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var nameSpecification = new DirectSpecification<PayToFosaEvent>(c => c.TransactionId.Contains(text));
                var typeSpecification = new DirectSpecification<PayToFosaEvent>(c => c.TransactionType.Contains(text));
                var accountNoSpecification = new DirectSpecification<PayToFosaEvent>(c => c.AcctNo.Contains(text));
                var paymentRefSpecification = new DirectSpecification<PayToFosaEvent>(c => c.PaymentRef.Contains(text));
                var narrationSpecification = new DirectSpecification<PayToFosaEvent>(c => c.Narration.Contains(text));
                specification = specification & (nameSpecification | typeSpecification | accountNoSpecification | paymentRefSpecification | narrationSpecification);
            }

            return specification;
        }

        /// <summary>
        /// The QueablePayToFosaEvent
        /// </summary>
        /// <param name="daysCap">The daysCap<see cref="int"/></param>
        /// <returns>The <see cref="Specification{PayToFosaEvent}"/></returns>
        public static Specification<PayToFosaEvent> QueablePayToFosaEvent(int daysCap)
        {
            // DateDiff with "DD" counts calendar-day boundaries between CreatedDate and the
            // database server's GETDATE(). With daysCap 0, only events created on the server's
            // current calendar date pass; with 1, yesterday's pass too. The event must also be
            // Queued, an enum compared as a byte, and Active in RecordStatus, compared as an int.
            Specification<PayToFosaEvent> specification = new DirectSpecification<PayToFosaEvent>(x => SqlFunctions.DateDiff("DD", x.CreatedDate, SqlFunctions.GetDate()) <= daysCap
            && x.Status == (byte)PayToEventStatus.Queued
            && x.RecordStatus == (int)RecordStatusEnum.Active);
            return specification;
        }
    }
}
