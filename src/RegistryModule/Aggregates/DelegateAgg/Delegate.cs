/*
 * Builds and holds a delegate record tied to a customer. DelegateFactory gives a new Delegate a
 * fresh identity, the customer key, remarks and a creation time. Only Lock and UnLock can change
 * its lock flag.
 */
namespace Domain.MainBoundedContext.RegistryModule.Aggregates.DelegateAgg {
    using Seedwork;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Validation;
    public static class DelegateFactory
    {
        public static Delegate CreateDelegate(Guid customerId, string remarks)
        {
            var del = new Delegate();
            del.GenerateNewIdentity();
            del.CustomerId = customerId;
            del.Remarks = remarks;
            // DateTime.Now is local machine time, so the stored creation time carries no time-zone
            // offset.
            del.CreatedDate = DateTime.Now;

            return del;
        }
    }
    public class Delegate : Entity {
        public Guid CustomerId { get; set; }

        public virtual CustomerAgg.Customer Customer { get; private set; }
        public string Remarks { get; set; }
        public bool IsAdministrative { get; set; }
      
        /// <summary>
        /// Both methods below are idempotent, so calling either one twice leaves the flag as the
        /// first call set it.
        /// </summary>
        public bool IsLocked { get; private set; }

        public void Lock() {
            if (!IsLocked) {
                IsLocked = true;
            }
        }
        public void UnLock() {
            if (IsLocked) {
                IsLocked = false;
            }
        }
    }
}
