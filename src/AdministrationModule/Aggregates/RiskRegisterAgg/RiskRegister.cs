/*
 * Records one risk entry: text for its description, owner, mitigation and remarks, the date it
 * occurred, and frequency, impact and severity, each held as a byte in the range 0 to 255.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.RiskRegisterAgg
{
    public class RiskRegister : Entity
    {
        public RiskRegister()
        { }

        public string Description { get; set; }

        public byte Frequency { get; set; }

        public byte Impact { get; set; }

        public byte Severity { get; set; }

        public string Owner { get; set; }

        public string Mitigation { get; set; }

        public string Remarks { get; set; }

        public DateTime OccurrenceDate { get; set; }
    }
}
