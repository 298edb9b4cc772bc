/*
 * Builds filters for morgue patients. Most of them use SqlFunctions.PatIndex, which Entity
 * Framework translates to SQL Server PATINDEX. That call can run only inside a LINQ to Entities
 * query, not against objects in memory. MorguePatientFullText picks the one column to search from
 * an integer filter code, and the card-number lookup offers either an exact match or a pattern
 * match.
 */
using System.Data.Entity.SqlServer;

using Domain.Seedwork.Specification;

using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg
{
    public static class MorguePatientSpecifications
    {
        public static Specification<MorguePatient> DefaultSpec()
        {
            return new TrueSpecification<MorguePatient>(); //Where
        }

        /// <summary>
        /// With matchExtact true, the card number must equal the argument. Otherwise the argument
        /// is used as a PATINDEX pattern as given, without the SanitizePatIndexInput step that the
        /// full-text search applies.
        /// </summary>
        public static Specification<MorguePatient> MorguePatientIndividualIdentityCardNumber(string identityCardNumber, bool matchExtact = true)
        {
            if (matchExtact)
            {
                return new DirectSpecification<MorguePatient>(c => c.Individual.IdentityCardNumber == identityCardNumber);
            }
            else
            {
                // PATINDEX returns the 1-based start of the first match, or 0 when there is none,
                // so a result greater than 0 means the pattern was found.
                return new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(identityCardNumber, c.Individual.IdentityCardNumber) > 0);
            }
        }

        public static Specification<MorguePatient> MorguePatientFullText(string text, int morguePatientFilter)
        {
            var spec = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Blank text skips this block, and DefaultSpec then matches every patient. The
                // lambdas below capture the reassigned text, so they use the sanitised value.
                text = text.SanitizePatIndexInput();
                // The integer is cast to MorguePatientFilter. A value with no matching case
                // reaches default and leaves the spec matching all patients.
                switch ((MorguePatientFilter)morguePatientFilter)
                {
                    case MorguePatientFilter.SerialNumber:
                        int nText;
                        // Serial numbers are compared as integers, using the text after
                        // StripPunctuation. When that text does not parse, no condition is added
                        // and every patient matches.
                        if (int.TryParse(text.StripPunctuation(), out nText))
                        {
                            spec = spec.And(new DirectSpecification<MorguePatient>(x => x.SerialNumber == nText));
                        }
                        break;
                    case MorguePatientFilter.FirstName:
                        // Each remaining case searches exactly one column, so text found in some
                        // other field does not make a patient match.
                        spec = spec.And(new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(text, c.Individual.FirstName) > 0));
                        break;
                    case MorguePatientFilter.LastName:
                        spec = spec.And(new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(text, c.Individual.LastName) > 0));
                        break;
                    case MorguePatientFilter.IdentityCardNumber:
                        spec = spec.And(new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(text, c.Individual.IdentityCardNumber) > 0));
                        break;
                    case MorguePatientFilter.AddressLine1:
                        spec = spec.And(new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(text, c.Address.AddressLine1) > 0));
                        break;
                    case MorguePatientFilter.AddressLine2:
                        spec = spec.And(new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(text, c.Address.AddressLine2) > 0));
                        break;
                    case MorguePatientFilter.Street:
                        spec = spec.And(new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(text, c.Address.Street) > 0));
                        break;
                    case MorguePatientFilter.PostalCode:
                        spec = spec.And(new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(text, c.Address.PostalCode) > 0));
                        break;
                    case MorguePatientFilter.City:
                        spec = spec.And(new DirectSpecification<MorguePatient>(c => SqlFunctions.PatIndex(text, c.Address.City) > 0));
                        break;
                    default:
                        break;
                }
            }
            return spec;
        }
    }
}
