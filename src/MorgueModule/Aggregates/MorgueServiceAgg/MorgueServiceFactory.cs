#region Using Directives

using System;

#endregion
 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueServiceAgg { 
    /// <summary>
    /// There is only one used Factory. The initial Factory Methods. You can use
    /// either DomainService (from Seedwork), Factory class or Extension class as your infrasture
    /// to hold your factories. You as a developer can decide which one to use.
    /// I just want to give you different alternatives.
    /// </summary>
    public static class MorgueServiceFactory {
        /// <summary>
        /// Builds a new, unlocked service with a fresh identity and the given description.
        /// </summary>
        public static MorgueService CreateMorgueService(string description) {
            var morgueService = new MorgueService();
            morgueService.GenerateNewIdentity();

            morgueService.Description = description;
            morgueService.CreatedDate = DateTime.Now;

            return morgueService;
        }
    }
}
