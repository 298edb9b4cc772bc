/*
 * Builds query predicates for enrollment requests as specification objects, which callers pass to
 * a repository to filter rows. Simple lookups compare one column for equality. The full-text
 * search starts from a creation-date range and, when search text is given, ANDs in one column
 * match chosen by an integer filter. Pattern matches use SqlFunctions.PatIndex, so the predicate
 * only works when translated to SQL by Entity Framework, not when run in memory. Several lookups
 * also leave out rows whose Status is 4.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestAgg
{
    public static class EnrollmentRequestSpecifications
    {
        /// <summary>
        /// Matches every enrollment request and adds no condition.
        /// </summary>
        public static Specification<EnrollmentRequest> DefaultSpec()
        {
            return new TrueSpecification<EnrollmentRequest>();
        }

        public static Specification<EnrollmentRequest> EnrollmentRequestId(Guid enrollmentRequestId)
        {
            // Matches at most one row, since Id is the entity identity set by GenerateNewIdentity.
            return new DirectSpecification<EnrollmentRequest>(x => x.Id == enrollmentRequestId);
        }
        
        public static Specification<EnrollmentRequest> EnrollmentRequestFullText(DateTime startDate, DateTime endDate, string text, int enrollmentRequestFilter)
        {
            // startDate is used as given, while the adjusted endDate becomes the inclusive upper
            // bound on CreatedDate below.
            endDate = endDate.AdjustTimeSpan();
            Specification<EnrollmentRequest> spec = new DirectSpecification<EnrollmentRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);
            // Null, empty or whitespace text skips the column filter, so the result is the date
            // range alone.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is sanitized before it becomes a PATINDEX pattern. PATINDEX returns a
                // 1-based position or 0, so "> 0" keeps rows whose column matches the pattern. A
                // null column yields NULL, which fails the comparison and drops the row.
                text = text.SanitizePatIndexInput();
                // The int is cast to the enum without a range check. A value matching none of the
                // cases adds no column filter and leaves only the date range.
                switch ((EnrollmentRequestFilter)enrollmentRequestFilter)
                {
                    case EnrollmentRequestFilter.PersonalIdentificationNumber:
                        // Each case ANDs exactly one extra predicate onto the date-range spec
                        // through the &= operator, so a search covers a single column.
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.PersonalIdentificationNumber) > 0);
                        break;
                    case EnrollmentRequestFilter.PayrollNumbers:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.PayrollNumbers) > 0);
                        break;
                    case EnrollmentRequestFilter.IndividualFirstName:
                        // This case and the following Individual cases reach into the Individual
                        // value on the request, so a request with no first name recorded never
                        // matches.
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Individual.FirstName) > 0);
                        break;
                    case EnrollmentRequestFilter.IndividualLastName:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Individual.LastName) > 0);
                        break;
                    case EnrollmentRequestFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Individual.IdentityCardNumber) > 0);
                        break;
                    case EnrollmentRequestFilter.NonIndividualRegistrationNumber:
                        // The NonIndividual cases search only company-style registrations, so they
                        // never match on personal fields.
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case EnrollmentRequestFilter.NonIndividualDescription:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.NonIndividual.Description) > 0);
                        break;
                    case EnrollmentRequestFilter.AddressLineOne:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Address.AddressLine1) > 0);
                        break;
                    case EnrollmentRequestFilter.AddressLineTwo:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Address.AddressLine2) > 0);
                        break;
                    case EnrollmentRequestFilter.Street:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Address.Street) > 0);
                        break;
                    case EnrollmentRequestFilter.PostalCode:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Address.PostalCode) > 0);
                        break;
                    case EnrollmentRequestFilter.City:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Address.City) > 0);
                        break;
                    case EnrollmentRequestFilter.Email:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Address.Email) > 0);
                        break;
                    case EnrollmentRequestFilter.LandLine:
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Address.LandLine) > 0);
                        break;
                    case EnrollmentRequestFilter.Mobile:
                        // The Mobile filter searches the MobileLine column of the address.
                        spec &= new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(text, c.Address.MobileLine) > 0);
                        break;
                }
            }
            return spec;
        }

        public static Specification<EnrollmentRequest> EnrollmentRequestPersonalIdentificationNumber(string personalIdentificationNumber)
        {
            // This is an exact equality match, and unlike the lookups below it does not exclude
            // Status 4.
            return new DirectSpecification<EnrollmentRequest>(c => c.PersonalIdentificationNumber == personalIdentificationNumber);
        }

        /// <summary>
        /// When matchExtact is true, the lookup uses exact equality and skips Status 4. When it is
        /// false, the argument is used directly as a PATINDEX pattern with no sanitizing step and
        /// no status condition, so rows of any status can match.
        /// </summary>
        public static Specification<EnrollmentRequest> EnrollmentRequestIndividualIdentityCardNumber(string identityCardNumber, bool matchExtact)
        {
            if (matchExtact)
            {
                return new DirectSpecification<EnrollmentRequest>(c => c.Individual.IdentityCardNumber == identityCardNumber && c.Status != 4);
            }
            return new DirectSpecification<EnrollmentRequest>(c => SqlFunctions.PatIndex(identityCardNumber, c.Individual.IdentityCardNumber) > 0);
        }

        public static Specification<EnrollmentRequest> EnrollmentRequestNonIndividualRegistrationNumber(string registrationNumber)
        {
            // This is an exact registration-number match that ignores rows whose Status is 4.
            return new DirectSpecification<EnrollmentRequest>(c => c.NonIndividual.RegistrationNumber == registrationNumber && c.Status != 4);
        }

        public static Specification<EnrollmentRequest> EnrollmentRequestTransID(string transId)
        {
            // Matches on the stored transaction id exactly, ignoring rows whose Status is 4.
            return new DirectSpecification<EnrollmentRequest>(c => c.TransID == transId && c.Status != 4);
        }
    }
}
