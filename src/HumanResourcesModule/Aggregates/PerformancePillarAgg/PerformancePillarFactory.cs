/*
 * Creates a PerformancePillar with a new identity, the given description and an unchecked weight,
 * and CreatedDate set to local time. The pillar starts unlocked.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.PerformancePillarAgg
{
    public static class PerformancePillarFactory
    {
        public static PerformancePillar CreatePerformancePillar(string description, double weight)
        {
            var performancePillar = new PerformancePillar();
            performancePillar.GenerateNewIdentity();

            performancePillar.Description = description;
            performancePillar.Weight = weight;
            performancePillar.CreatedDate = DateTime.Now;

            return performancePillar;
        }
    }
}
