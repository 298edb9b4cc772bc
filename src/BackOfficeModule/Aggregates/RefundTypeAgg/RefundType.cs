/*
 * Entity for a refund type with a short code, a description, a byte transaction ownership, a flag
 * for recovering sundry arrearages and a lock flag changed only through Lock and UnLock.
 */
using Infrastructure.Crosscutting.Framework.Utils;


namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeAgg
{
    public class RefundType : Seedwork.Entity
    {
        public short Code { get; set; }
        public string Description { get; set; }
        public byte TransactionOwnership { get; set; }
        
        public bool RecoverSundryArrearages { get; set; }

        public bool IsLocked { get; private set; }
        public void Lock() { if (!IsLocked) IsLocked = true; }
        public void UnLock() { if (IsLocked) IsLocked = false; }
    }
}
