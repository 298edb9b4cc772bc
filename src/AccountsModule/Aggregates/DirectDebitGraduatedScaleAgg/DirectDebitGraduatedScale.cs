/*
 * Models one tier of a direct debit's graduated charge scale: the Range it covers and the Charge
 * it levies, tied to its direct debit by DirectDebitId. The factory returns an instance that
 * already has a fresh identity and a creation timestamp.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;
using Range = Domain.MainBoundedContext.ValueObjects.Range;
using Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitAgg;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.DirectDebitGraduatedScaleAgg
{
    public class DirectDebitGraduatedScale : Entity
    {
        public Guid DirectDebitId { get; set; }
        /// <summary>
        /// The setter is private, so code links a scale to its direct debit by assigning
        /// DirectDebitId, not by setting this navigation.
        /// </summary>
        public virtual DirectDebit DirectDebit { get; private set; }
        public virtual Range Range { get; set; }
        public virtual Charge Charge { get; set; }
    }

    public static class DirectDebitGraduatedScaleFactory
    {
        public static DirectDebitGraduatedScale CreateDirectDebitGraduatedScale(Guid directDebitId, Range range, Charge charge)
        {
            DirectDebitGraduatedScale directDebitGraduatedScale = new DirectDebitGraduatedScale();
            directDebitGraduatedScale.GenerateNewIdentity();
            directDebitGraduatedScale.DirectDebitId = directDebitId;
            directDebitGraduatedScale.Range = range;
            directDebitGraduatedScale.Charge = charge;
            // DateTime.Now records local server time, not UTC.
            directDebitGraduatedScale.CreatedDate = DateTime.Now;
            return directDebitGraduatedScale;
        }
    }
}
