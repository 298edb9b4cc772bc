using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTechnicianAgg
{
    public class MorgueTechnician : Entity
    {
        public string FirstName { get; set; }
        public string OtherNames { get; set; }
        public byte Salutation { get; set; }
    }
}
