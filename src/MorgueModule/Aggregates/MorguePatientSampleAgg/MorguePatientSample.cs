#region Using Directives

using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueTechnicianAgg;

#endregion

 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientSampleAgg {
    /// <summary>
    /// A sample taken from a deceased by a technician; RecordStatus records whether it is still
    /// held, returned or disposed.
    /// </summary>
    public class MorguePatientSample : Entity {
        //This a foreign key property
		public Guid MorguePatientId { get; set; }
		//This is a navigation property
        public virtual MorguePatient MorguePatient { get; private set; }

        //This a foreign key property
		public Guid MorgueTechnicianId { get; set; }
		//This is a navigation property
        public virtual MorgueTechnician MorgueTechnician { get; private set; }

        // 0-Taken, 1-Returned, 2-Disposed
        public byte RecordStatus { get; set; }

        public string Description { get; set; }
        public string Remarks { get; set; }
        public string AdditionalRemarks { get; set; }

        /// <summary>
        /// Set only once the sample is returned; it stays null while the sample is taken or
        /// disposed.
        /// </summary>
        public DateTime? ReturnedDate { get; set; }
        public string ReturnedBy { get; set; }

        /// <summary>
        /// Set only once the sample is disposed; it stays null otherwise.
        /// </summary>
        public DateTime? DisposedDate { get; set; }
        public string DisposedBy { get; set; }

        public MorguePatientSample() { }
    }
}
