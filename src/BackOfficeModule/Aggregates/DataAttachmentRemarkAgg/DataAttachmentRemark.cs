/*
 * Holds a remark description and a lock flag. Lock and UnLock are the only writers of IsLocked and
 * leave it unchanged when it already has the requested value.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.DataAttachmentRemarkAgg
{
    public class DataAttachmentRemark : Entity
    {
        public string Description { get; set; }

        public bool IsLocked { get; private set; }

        public void Lock()
        {
            if (!IsLocked)
            {
                IsLocked = true;
            }
        }

        public void UnLock()
        {
            if (IsLocked)
            {
                IsLocked = false;
            }
        }
    }
}
