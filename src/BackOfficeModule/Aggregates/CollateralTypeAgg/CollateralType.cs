/*
 * Defines a collateral type with an integer Code, a description, a byte Category, a double
 * AdvanceRate and a lock flag. Lock and UnLock are the only writers of that flag, and they do
 * nothing when it already matches.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.CollateralTypeAgg
{
    public class CollateralType : Entity
    {
        public int Code { get; set; }

        public string Description { get; set; }

        public byte Category { get; set; }

        public double AdvanceRate { get; set; }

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
