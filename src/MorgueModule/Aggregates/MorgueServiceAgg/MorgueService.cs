/*
 * Holds a morgue service's description and a lock flag. Only Lock and UnLock can change the flag,
 * and calling either one twice has no further effect.
 */
#region Using Directives

using Domain.Seedwork;

#endregion



namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorgueServiceAgg {
    public class MorgueService : Entity {
        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        public void Lock() {
            if(!IsLocked) {
                IsLocked = true;
            }
        }

        public void UnLock() {
            if(IsLocked) {
                IsLocked = false;
            }
        }

        public MorgueService() { }
    }
}
