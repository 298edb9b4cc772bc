/*
 * Holds a named risk classification mode with a negligible balance and a decimal-truncation flag.
 * Its IsActive and IsLocked flags have private setters and change only through the four methods
 * below. Each method sets its flag only when the flag differs, so repeated calls leave the state
 * unchanged. A new instance starts inactive and unlocked.
 */
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RiskClassificationModeAgg
{
    public class RiskClassificationMode : Entity
    {
        #region <Constructors> 
        public RiskClassificationMode()
        {
        }
        #endregion
        #region <Primitive Properties>
        public string Description { get; set; }

        public decimal NegligibleBalance { get; set; }

        public bool TruncateDecimals { get; set; }

        public bool IsActive { get; private set; }

        public bool IsLocked { get; private set; }
        #endregion



        public void Activate()
        {
            if (!IsActive)
            {
                IsActive = true;
            }
        }

        public void DeActivate()
        {
            if (IsActive)
            {
                IsActive = false;
            }
        }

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
