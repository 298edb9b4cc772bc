/*
 * Entity for a venue with a description, a stored EnforceInvestmentsBalance flag, and an IsLocked
 * flag that changes only through Lock and UnLock. Both are idempotent: calling Lock on a locked
 * venue does nothing.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EducationVenueAgg
{
    public class EducationVenue : Entity
    {
        #region Properties

        public string Description { get; set; }
        public bool EnforceInvestmentsBalance { get; set; }
        public bool IsLocked { get; private set; }
        #endregion

        #region Methods

        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }
        #endregion

    }
}
