/*
 * Creates a RiskRegister from all of its fields, with a new identity and a local-time CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.RiskRegisterAgg
{
    /// <summary>
    /// Factory to create occurences of type RiskRegister
    /// </summary>
    public static class RiskRegisterFactory
    {
        public static RiskRegister CreateRiskRegister(string description, string owner, string mitigation, string remarks,
            DateTime occurrenceDate, byte frequency, byte impact, byte severity)
        {
            var entity = new RiskRegister();
            entity.GenerateNewIdentity();
            entity.Description = description;
            entity.Owner = owner;
            entity.Mitigation = mitigation;
            entity.Remarks = remarks;
            entity.OccurrenceDate = occurrenceDate;
            entity.Frequency = frequency;
            entity.Impact = impact;
            // Severity is stored as given. It is not computed here from frequency and impact, so
            // any relation between the three values is left to the caller.
            entity.Severity = severity;
            entity.CreatedDate = DateTime.Now;
            return entity;
        }
    }
}
