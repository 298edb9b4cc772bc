using System.Collections.Generic;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg
{
    /// <summary>
    /// Two patients count as equal when they have the same Id or the same non-blank identity card
    /// number, compared ignoring case.
    /// </summary>
    public class MorguePatientEqualityComparer : EqualityComparer<MorguePatient>
    {
        public override bool Equals(MorguePatient x, MorguePatient y)
        {
            if (x == null && y == null)
                return true;
            else if (x == null || y == null)
                return false;
            else if (x.Id == y.Id)
                return true;
            else
            {
                var retval = false;
                // Two blank card numbers never make patients equal, so two unnamed records with
                // different ids stay distinct.
                if (string.IsNullOrWhiteSpace(x.Individual.IdentityCardNumber) == false
                    && string.IsNullOrWhiteSpace(y.Individual.IdentityCardNumber) == false)
                {
                    retval = x.Individual.IdentityCardNumber.Equals(y.Individual.IdentityCardNumber, System.StringComparison.OrdinalIgnoreCase);
                }
                return retval;
            }
        }

        // If Equals() returns true for a pair of objects  
        // then GetHashCode() must return the same value for these objects.  
        public override int GetHashCode(MorguePatient obj)
        {
            var hash = 29;
            unchecked
            {
                // Hashes the card number ignoring case, so patients equal by card number hash alike.
                hash = (hash * 31) + System.StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Individual.IdentityCardNumber ?? string.Empty);
            }
            return hash;
        }
    }
}
