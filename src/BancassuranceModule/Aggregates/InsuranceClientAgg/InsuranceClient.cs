/*
 * Holds the data of one insurance client as an entity: classification bytes, an optional link to a
 * registry customer, individual or non-individual details, an address, registration and
 * third-party notification fields, and several yes/no flags. IsLocked and Customer have private
 * setters, so callers outside the class change IsLocked only through Lock and UnLock and cannot
 * assign Customer directly.
 */
using Domain.Seedwork;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClientAgg
{
    public class InsuranceClient : Entity
    {
        #region navigation properties 

        public byte Type { get; set; }
        public byte Category { get; set; }
        public int SerialNumber { get; set; }
        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public virtual Individual Individual { get; set; }
        public virtual NonIndividual NonIndividual { get; set; }
        public virtual Address Address { get; set; }
        public string PersonalIdentificationNumber { get; set; }
        public DateTime? RegistrationDate { get; set; }
        public bool IsLocked { get; private set; }
        public bool IsThirdPartyNotified { get; set; }
        public string ThirdPartyReference { get; set; }
        public string ThirdPartyResponse { get; set; }
        public bool IsActive { get; set; }
        public bool IsAgent { get; set; }
        public string PaymentMethod { get; set; }
        public bool AcceptLoyalty { get; set; }
        public bool AcceptAgentLoyalty { get; set; }
        public bool HasWallet { get; set; }
        public bool ClaimHighRisk { get; set; }

        #endregion

        #region custom methods / business methods / properties

        /// <summary>
        /// Idempotent: calling it on a client that is already locked leaves the state unchanged, so
        /// repeated calls are harmless.
        /// </summary>
        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        /// <summary>
        /// Mirror of Lock; unlocking a client that is not locked does nothing.
        /// </summary>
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
