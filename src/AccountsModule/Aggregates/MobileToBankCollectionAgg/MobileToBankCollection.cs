/*
 * Represents a collection set up for a customer account, optionally through a mobile-to-bank
 * terminal, with a code, description, reference, address and text/email alert choices. Its lock
 * state is a flag that only Lock and UnLock change.
 */
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankTerminalAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankCollectionAgg
{
    public class MobileToBankCollection : Entity
    {
        #region Public Properties
        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }

        public Guid? MobileToBankTerminalId { get; set; }
        public virtual MobileToBankTerminal MobileToBankTerminal { get; private set; }

        public int Code { get; set; }
        public string Description { get; set; }
        public string Reference { get; set; }

        public virtual Address Address { get; set; }
        public bool ReceiveTextAlert { get; set; }
        public bool ReceiveEmailAlert { get; set; }

        /// <summary>
        /// Has a private setter, so outside code can read the lock state but must call the methods
        /// below to change it.
        /// </summary>
        public bool IsLocked { get; private set; }
        #endregion

        #region Constructors and Finalizers
        public MobileToBankCollection()
        {

        }
        #endregion

        #region Methods
        /// <summary>
        /// Idempotent: a second call finds the flag already set and changes nothing.
        /// </summary>
        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        /// <summary>
        /// Clears the lock only when it is set; calling it on an unlocked collection has no effect.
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
