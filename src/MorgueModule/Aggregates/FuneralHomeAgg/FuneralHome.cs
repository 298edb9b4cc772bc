/*
 * Models a funeral home with a description, an Address value and a lock flag. IsLocked has a
 * public setter, so Lock and UnLock are not the only way to change it. The two methods ignore
 * repeat calls.
 */
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.FuneralHomeAgg
{
    public class FuneralHome : Entity
    {
        #region Properties

        public string Description { get; set; }

        public virtual Address Address { get; set; }

        public bool IsLocked { get; set; }

        #endregion

        #region Methods

        public void Lock()
        {
            if (IsLocked == false)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked == true)
            {
                IsLocked = false;
            }
        }

        #endregion
    }
}
