using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTechnicianAgg
{
    /// <summary>
    /// A morgue technician, named by first name and other names. Each MorguePatientSample names the
    /// technician who took it.
    /// </summary>
    public class MorgueTechnician : Entity
    {
        public string FirstName { get; set; }
        public string OtherNames { get; set; }
        public byte Salutation { get; set; }
    }
}
