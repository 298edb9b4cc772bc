/*
 * Models a morgue record: the bed it is assigned to, personal and address details, two notes
 * fields, death and registration dates and times, a lock flag and release details. Nothing here
 * touches the bed's IsOccupied flag. Lock and UnLock do nothing when the flag already matches, and
 * because IsLocked has a public setter it can also be set directly.
 */
using System;

using Domain.MainBoundedContext.MorgueModule.Aggregates.BedAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg
{
    public class MorguePatient : Entity
    {
        #region Foreign keys

        #region 1:M
        //*1:FK-Bed-Morgue_MorguePatient
        public Guid BedId { get; set; }
        public virtual Bed Bed { get; private set; }
        #endregion
        #endregion

        #region Properties

        public int SerialNumber { get; set; }
        public byte RecordStatus { get; set; }

        public virtual Individual Individual { get; set; }
        public virtual Address Address { get; set; }

        public string AdditionalNotes { get; set; }
        public string PropertyNotes { get; set; }

        public DateTime DeathDate { get; set; }
        public TimeSpan DeathTime { get; set; }
        public DateTime RegistrationDate { get; set; }
        public TimeSpan RegistrationTime { get; set; }

        public bool IsLocked { get; set; }

        public string ReleasedBy { get; set; }
        /// <summary>
        /// Nullable, and the factory leaves it null. A null value therefore marks a record with no
        /// release date set.
        /// </summary>
        public DateTime? ReleasedDate { get; set; }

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
