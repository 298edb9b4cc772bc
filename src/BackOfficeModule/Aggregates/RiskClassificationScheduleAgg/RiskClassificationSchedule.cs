/*
 * Holds one row of a risk classification mode's schedule: a range of days past due, the
 * classification byte assigned to that range, and a provisioning value stored as a double. Each
 * row points to its mode through RiskClassificationModeId.
 */
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RiskClassificationModeAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RiskClassificationScheduleAgg
{
    public class RiskClassificationSchedule : Entity
    {
        #region <Constructors> 
        public RiskClassificationSchedule()
        {
        }
        #endregion
        #region <Primitive Properties>

        public Guid RiskClassificationModeId { get; set; }

        public virtual RiskClassificationMode RiskClassificationMode { get; private set; }

        public virtual NumericRange DaysPastDue { get; set; }

        public byte Classification { get; set; }

        public double Provisioning { get; set; }
        #endregion



    }
}
