#region Using Directives

using System;

#endregion
 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientSampleAgg { 
    /// <summary>
    /// There is only one used Factory. The initial Factory Methods. You can use
    /// either DomainService (from Seedwork), Factory class or Extension class as your infrastructure
    /// to hold your factories. You as a developer can decide which one to use.
    /// I just want to give you different alternatives.
    /// </summary>
    public static class MorguePatientSampleFactory {
        /// <summary>
        /// Builds a new sample with a fresh identity; RecordStatus keeps its default of 0, so the
        /// sample starts as taken.
        /// </summary>
        public static MorguePatientSample CreateMorguePatientSample(Guid morguePatientId, Guid morgueTechnicianId, string description, string remarks) {
            var morguePatientSample = new MorguePatientSample();
            morguePatientSample.GenerateNewIdentity();

            morguePatientSample.MorguePatientId = morguePatientId;
            morguePatientSample.MorgueTechnicianId = morgueTechnicianId;
            morguePatientSample.Description = description;
            morguePatientSample.Remarks = remarks;
            morguePatientSample.CreatedDate = DateTime.Now;

            return morguePatientSample;
        }
    }
}
