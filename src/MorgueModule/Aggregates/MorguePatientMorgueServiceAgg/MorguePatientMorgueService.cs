/*
 * Links one morgue patient to one morgue service through foreign keys and navigations, and stores
 * an integer Multiplier on the link; the factory builds it with a new identity and a creation
 * time.
 */
#region Using Directives

using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueServiceAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg;

#endregion

 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientMorgueServiceAgg {
    public class MorguePatientMorgueService : Entity {
        //This a foreign key property
		public Guid MorguePatientId { get; set; }
		//This is a navigation property
        public virtual MorguePatient MorguePatient { get; private set; }

		public Guid MorgueServiceId { get; set; }
        public virtual MorgueService MorgueService { get; private set; }

        /// <summary>
        /// No range check exists here or in the factory, so zero and negative values are accepted
        /// as given.
        /// </summary>
        public int Multiplier { get; set; }

        public MorguePatientMorgueService() { }
    }
}
