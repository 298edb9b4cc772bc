/*
 * Entity linking a customer to an education register. It holds both foreign-key Guids next to
 * virtual navigation properties whose setters are private, plus free-text remarks.
 * EducationAttendeeFactory fills the Ids and remarks.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.EducationRegisterAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EducationAttendeeAgg
{
    public class EducationAttendee : Entity
    {
        #region Properties

        public Guid EducationRegisterId { get; set; }
		public virtual EducationRegister EducationRegister { get; private set; }
		public Guid CustomerId { get; set; }
		public virtual Customer Customer { get; private set; }
		public string Remarks { get; set; }

		#endregion


	}
}
