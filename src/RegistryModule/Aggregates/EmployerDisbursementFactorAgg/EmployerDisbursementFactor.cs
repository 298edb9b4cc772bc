/*
 * Holds an employer's disbursement settings: a range of disbursement days, a grace period, a
 * standing-order trigger and two flags on prorated interest. The factory accepts int arguments and
 * narrows them to the stored short and byte types. It also stamps a new identity and a local-clock
 * creation time.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EmployerDisbursementFactorAgg
{
    public class EmployerDisbursementFactor : Entity
    {
        public Guid EmployerId { get; set; }

        public virtual Employer Employer { get; private set; }

        /// <summary>
        /// A value object taken from the ValueObjects namespace; the factory stores whatever range
        /// instance it receives without checking its bounds.
        /// </summary>
        public virtual NumericRange DisbursementDay { get; set; }

        public short GracePeriod { get; set; }

        public byte StandingOrderTrigger { get; set; }

        public bool CapitalizeProratedInterest { get; set; }

        public bool RecoverProratedInterestUpfront { get; set; }

        public EmployerDisbursementFactor()
        {
        }
    }

    public static class EmployerDisbursementFactorFactory
    {
        public static EmployerDisbursementFactor CreateEmployerDisbursementFactor(Guid employerId, NumericRange disbursementDay, int gracePeriod,
            int standingOrderTrigger, bool capitalizeProratedInterest, bool recoverProratedInterestUpfront)
        {
            var employerDisbursementFactor = new EmployerDisbursementFactor();

            employerDisbursementFactor.GenerateNewIdentity();

            employerDisbursementFactor.EmployerId = employerId;
            employerDisbursementFactor.DisbursementDay = disbursementDay;
            // These narrowing casts are unchecked by default. A grace period above 32767 wraps to
            // a negative number, and a trigger outside 0–255 keeps only its low byte, so 300
            // becomes 44.
            employerDisbursementFactor.GracePeriod = (short)gracePeriod;
            employerDisbursementFactor.StandingOrderTrigger = (byte)standingOrderTrigger;
            employerDisbursementFactor.CapitalizeProratedInterest = capitalizeProratedInterest;
            employerDisbursementFactor.RecoverProratedInterestUpfront = recoverProratedInterestUpfront;
            employerDisbursementFactor.CreatedDate = DateTime.Now;

            return employerDisbursementFactor;
        }
    }
}
