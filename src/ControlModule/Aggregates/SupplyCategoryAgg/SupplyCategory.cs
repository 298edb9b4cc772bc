/*
 * Models a supply category as a description plus a lock flag that only Lock and UnLock change. The
 * factory creates it unlocked, with a new identity and creation time.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.SupplyCategoryAgg
{
    public class SupplyCategory : Entity
    {
        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Both methods are idempotent; repeated calls leave IsLocked as it is.
        /// </summary>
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
    }

    public static class SupplyCategoryFactory
    {
        public static SupplyCategory CreateSupplyCategory(string description)
        {
            var instance = new SupplyCategory();

            instance.GenerateNewIdentity();
            instance.Description = description;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
}
