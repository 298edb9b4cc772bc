/*
 * Holds one leave type: description, a days-category byte, a maximum day count as a double and a
 * deductible flag. Its IsLocked flag changes only through Lock and UnLock, and each does nothing
 * when the flag already has the target value.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.LeaveTypeAgg
{
    public class LeaveType: Entity
    {
        public string Description { get; set; }
        public byte DaysCategory { get; set; }
        public double MaximumDays { get; set; }
        public bool IsDeductible { get; set; }
        
        public bool IsLocked { get; private set; }
        public void Lock()
        {
            if (!this.IsLocked)
            {
                this.IsLocked = true;
            }
        }
        public void UnLock()
        {
            if (this.IsLocked)
            {
                this.IsLocked = false;
            }
        }
    }
}
