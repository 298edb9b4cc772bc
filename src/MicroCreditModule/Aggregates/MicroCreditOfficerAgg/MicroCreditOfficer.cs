/*
 * Models a micro-credit officer as an entity tied to one employee through EmployeeId, with
 * free-text remarks and a lock flag that outside code can change only through Lock and UnLock.
 */
using System;

using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditOfficerAgg
{
    public class MicroCreditOfficer : Entity
    {
        #region Foreign keys

        #region 1:M
        //1:FK-EMPLOYEE-MICROCREDIT_OFFICER
        public Guid EmployeeId { get; set; }

        public virtual Employee Employee { get; private set; }
        #endregion
        #endregion

        #region Properties

        public string Remarks { get; set; }

        /// <summary>
        /// The private setter routes every change through Lock and UnLock, and each of them leaves
        /// the flag alone when it already has the target value.
        /// </summary>
        public bool IsLocked { get; private set; }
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
