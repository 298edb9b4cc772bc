#region Using Directives

using System;

#endregion
 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientMorgueServiceAgg { 
    /// <summary>
    /// There is only one used Factory. The initial Factory Methods. You can use
    /// either DomainService (from Seedwork), Factory class or Extension class as your infrastructure
    /// to hold your factories. You as a developer can decide which one to use.
    /// I just want to give you different alternatives.
    /// </summary>
    public static class MorguePatientMorgueServiceFactory {
        /// <summary>
        /// Builds a new service record for a deceased with a fresh identity; the multiplier is
        /// stored as given, including zero or negative values.
        /// </summary>
        public static MorguePatientMorgueService 
            CreateMorguePatientMorgueService(Guid morguePatientId, Guid morgueServiceId, int multiplier) {
            var morguePatientMorgueService = new MorguePatientMorgueService();
            morguePatientMorgueService.GenerateNewIdentity();

            morguePatientMorgueService.MorguePatientId = morguePatientId;
            morguePatientMorgueService.MorgueServiceId = morgueServiceId;
            morguePatientMorgueService.Multiplier = multiplier;
            morguePatientMorgueService.CreatedDate = DateTime.Now;

            return morguePatientMorgueService;
        }
    }
}
