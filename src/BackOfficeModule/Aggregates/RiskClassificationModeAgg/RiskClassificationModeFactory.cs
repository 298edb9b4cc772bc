/*
 * Creates a RiskClassificationMode with a new identity, description and negligible balance,
 * stamped with the local time; TruncateDecimals is false, and the mode starts inactive and
 * unlocked.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RiskClassificationModeAgg
{
    public static class RiskClassificationModeFactory
    {
        public static RiskClassificationMode CreateRiskClassificationMode(
            string description, decimal negligibleBalance)
        {
            var mode = new RiskClassificationMode();

            mode.GenerateNewIdentity();

            mode.Description = description;

            mode.NegligibleBalance = negligibleBalance;

            mode.CreatedDate = DateTime.Now;

            return mode;
        }


    }
}
