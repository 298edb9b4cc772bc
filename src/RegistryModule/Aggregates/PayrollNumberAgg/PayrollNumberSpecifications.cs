/*
 * Builds query specifications for payroll numbers: match-all, by customer, by reference, by number
 * type plus reference, and a text search. The search uses an int filter code to pick one column,
 * on the payroll number, its type or its customer. It tests that column with SQL Server's PATINDEX
 * through SqlFunctions, so these predicates only work when translated by LINQ to Entities. Each
 * filter is joined onto the match-all spec with &, so a search that adds nothing matches every
 * record.
 */
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PayrollNumberAgg
{
    public static class PayrollNumberSpecifications
    {
        public static Specification<PayrollNumber> DefaultSpec()
        {
            Specification<PayrollNumber> specification = new TrueSpecification<PayrollNumber>();

            return specification;
        }

        public static ISpecification<PayrollNumber> PayrollNumberWithCustomerId(System.Guid customerId)
        {
            ISpecification<PayrollNumber> spec = new DirectSpecification<PayrollNumber>(x => x.CustomerId == customerId);

            return spec;
        }

        public static Specification<PayrollNumber> PayrollNumberWithReference(string reference)
        {
            var specification = new DirectSpecification<PayrollNumber>(c => c.Reference == reference);

            return specification;
        }

        public static Specification<PayrollNumber> PayrollNumberWithNumberTypeAndReference(System.Guid? payrollNumberTypeId, string reference)
        {
            // Both the type Id and the reference must match. There is no Guid.Empty handling here,
            // so the Id is compared exactly as passed.
            var specification = new DirectSpecification<PayrollNumber>(c => c.PayrollNumberTypeId == payrollNumberTypeId && c.Reference == reference);

            return specification;
        }

        /// <summary>
        /// Returns the match-all spec unchanged when text is null, empty or whitespace, or when the
        /// filter code names no handled case. Otherwise it adds at most one predicate.
        /// </summary>
        public static Specification<PayrollNumber> PayrollNumberFullText(string text, int payrollNumberFilter)
        {
            Specification<PayrollNumber> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                // Reassigned before any lambda below is built; each lambda captures the text
                // variable, so it sees this sanitized value.
                text = text.SanitizePatIndexInput();

                // The cast accepts any int. A code that matches no case falls to default and adds
                // no filter.
                switch ((PayrollNumberFilter)payrollNumberFilter)
                {
                    case PayrollNumberFilter.PayrollNumberType:
                        // PATINDEX returns the 1-based start of the first match, or 0 when there
                        // is none, so > 0 means the pattern occurs in the column.
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.PayrollNumberType.Description) > 0);
                        break;
                    case PayrollNumberFilter.Reference:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);
                        break;
                    case PayrollNumberFilter.SerialNumber:
                    {
                        // Search by customer serial number: if the text after StripPunctuation
                        // does not parse as an int, e.g. "abc", no predicate is added and the spec
                        // still matches every record.
                        int number = 0;
                        if (int.TryParse(text.StripPunctuation(), out number))
                        {
                            // The lambda captures number and compares it exactly, not as a
                            // pattern.
                            specification &= new DirectSpecification<PayrollNumber>(x => x.Customer.SerialNumber == number);
                        }
                    }
                        break;
                    case PayrollNumberFilter.PersonalIdentificationNumber:
                        // From here on the column is reached through the Customer navigation. A
                        // missing related row or a NULL column gives no match, since PATINDEX over
                        // NULL returns NULL and NULL > 0 is not true.
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case PayrollNumberFilter.FirstName:
                        // The person fields sit under Customer.Individual, and Description and
                        // RegistrationNumber sit under Customer.NonIndividual. A customer with
                        // NULL in the searched column cannot match.
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case PayrollNumberFilter.LastName:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case PayrollNumberFilter.IdentityCardNumber:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case PayrollNumberFilter.Description:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case PayrollNumberFilter.RegistrationNumber:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case PayrollNumberFilter.AddressLine1:
                        // These are the customer's address fields; each case searches only the one
                        // column its code names.
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case PayrollNumberFilter.AddressLine2:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case PayrollNumberFilter.Street:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case PayrollNumberFilter.PostalCode:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case PayrollNumberFilter.City:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case PayrollNumberFilter.Email:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case PayrollNumberFilter.LandLine:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case PayrollNumberFilter.MobileLine:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case PayrollNumberFilter.Reference1:
                        // The three customer reference columns are searched separately, so a value
                        // stored in Reference2 is not found by the Reference1 code.
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case PayrollNumberFilter.Reference2:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case PayrollNumberFilter.Reference3:
                        specification &= new DirectSpecification<PayrollNumber>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    default:
                        break;
                }
            }

            return specification;
        }
    }
}
