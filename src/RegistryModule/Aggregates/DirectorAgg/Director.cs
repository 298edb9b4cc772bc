/*
 * Builds and holds a director record tied to a customer, in the same shape as the delegate record.
 * DirectorFactory gives a new Director a fresh identity, the customer key, remarks and a local
 * creation time. Callers change its lock state only through Lock and UnLock.
 */
namespace Domain.MainBoundedContext.RegistryModule.Aggregates.DirectorAgg {
    using Seedwork;
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Validation;

    public static class DirectorFactory {
        public static Director CreateDirector(Guid customerId,string remarks) {
            var director = new Director();
            director.GenerateNewIdentity();
            director.CustomerId = customerId;
            director.Remarks = remarks;
            director.CreatedDate = DateTime.Now;

            return director;
        }
    }

    public class Director : Entity
    {
        public Guid CustomerId { get; set; }

        /// <summary>
        /// Only CustomerId can be set from outside, because this navigation has a private setter,
        /// so code links a customer through the key.
        /// </summary>
        public virtual CustomerAgg.Customer Customer { get; private set; }
        public string Remarks { get; set; }
        public bool IsAdministrative { get; set; }
       
        public bool IsLocked { get; private set; }
      
        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }
        /// <summary>
        /// Calling UnLock on an unlocked director changes nothing.
        /// </summary>
        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }
    }
}
