/*
 * Represents a banker's cheque book tied to one bank linkage by BankLinkageId, with its serial
 * number, leaf count, first leaf number and remarks. It also carries a lock flag that only Lock
 * and UnLock change from outside the class.
 */
using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.BankLinkageAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.BankersChequeBookAgg
{
    public class BankersChequeBook : Entity
    {
        public Guid BankLinkageId { get; set; }
        public virtual BankLinkage BankLinkage { get; private set; }
        public int SerialNumber { get; set; }
        public int NumberOfLeaves { get; set; }
        public int InitialLeafNumber { get; set; }
        public string Remarks { get; set; }
        public bool IsLocked { get; private set; }

        /// <summary>
        /// Calling this on a book that is already locked changes nothing, and the same holds for
        /// UnLock on an unlocked book.
        /// </summary>
        public void Lock()
        {
            if (IsLocked != true)
                IsLocked = true;
        }

        public void UnLock()
        {
            if (IsLocked == true)
                IsLocked = false;
        }
    }
}
