/*
 * Builds query filters over bulk message batch entries: one matching every entry, one limited to a
 * single batch, and one that also searches the entry's customer. The search picks a customer field
 * from an int cast to CustomerFilter and adds one condition for it. Number filters need the text
 * to parse as an integer and compare exactly, while the others use PatIndex pattern matching on
 * SQL Server. Every condition is ANDed onto the batch filter, so searching never widens the result
 * beyond the batch.
 */
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using System;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Infrastructure.Crosscutting.Framework.Utils;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.BulkMessageBatchEntryAgg
{
    public static class BulkMessageBatchEntrySpecifications
    {
        /// <summary>
        /// Matches every entry, for when no restriction is wanted.
        /// </summary>
        public static Specification<BulkMessageBatchEntry> DefaultSpec()
        {
            return new TrueSpecification<BulkMessageBatchEntry>();
        }

        /// <summary>
        /// Restricts entries to one batch with no text search.
        /// </summary>
        public static Specification<BulkMessageBatchEntry> BulkMessageBatchEntryWithBulkMessageBatchId(Guid bulkMessageBatchId)
        {
            return new DirectSpecification<BulkMessageBatchEntry>(c => c.BulkMessageBatchId == bulkMessageBatchId);
        }

        /// <summary>
        /// Text search over the entries of one batch; customerFilter is an int that is cast to
        /// CustomerFilter to choose which customer field the text is tested against.
        /// </summary>
        public static Specification<BulkMessageBatchEntry> BulkMessageBatchEntryWithBulkMessageBatchId(Guid bulkMessageBatchId, string text, int customerFilter)
        {
            Specification<BulkMessageBatchEntry> specification = new DirectSpecification<BulkMessageBatchEntry>(c => c.BulkMessageBatchId == bulkMessageBatchId);
            // Null, empty or whitespace text skips the search and returns just the batch filter.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // The text goes through SanitizePatIndexInput before any case uses it, the numeric
                // cases included.
                text = text.SanitizePatIndexInput();
                // The cast does no range check, so a value that names no CustomerFilter member
                // reaches the default case and leaves only the batch filter.
                CustomerFilter filter = (CustomerFilter)customerFilter;
                switch (filter)
                {
                    case CustomerFilter.MembershipNumber:
                        int membershipNumber = 0;
                        // Punctuation is stripped and ExtractNumbers is applied before parsing; if
                        // parsing still fails no condition is added, so the whole batch is
                        // returned rather than nothing.
                        if (Int32.TryParse(text.StripPunctuation().ExtractNumbers(), out membershipNumber))
                            specification &= new DirectSpecification<BulkMessageBatchEntry>(x => x.Customer.MemberNumber == membershipNumber);
                        break;
                    case CustomerFilter.AccountNumber:
                        // ExtactAccountNumber runs before the same strip, extract and parse steps
                        // as the membership case, and the parsed value must equal
                        // Customer.AccountNumber exactly.
                        text = text.ExtactAccountNumber();
                        int accountNumber = 0;
                        if (Int32.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                            specification &= new DirectSpecification<BulkMessageBatchEntry>(x => x.Customer.AccountNumber == accountNumber);
                        break;
                    case CustomerFilter.PersonalNumber:
                        // SqlFunctions.PatIndex becomes SQL Server PATINDEX, which returns the
                        // 1-based position of the first match of the pattern in the column, or 0
                        // when there is none, so > 0 means the field matches; it runs in the
                        // database, not in memory.
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.CompanyName:
                        // Company name is matched on NonIndividual.Description.
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.TradingAsName:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        // The address cases from here through MobileLine all test fields of
                        // Customer.Address.
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.PersonalFileNumber:
                        // Personal file number and the three references are fields on Customer
                        // itself.
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.PersonalFileNumber) > 0);
                        break;
                    case CustomerFilter.Reference01:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.Reference02:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.Reference03:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    // This tests the customer's branch, not the branch that owns the batch.
                    case CustomerFilter.Branch:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Branch.Description) > 0);
                        break;
                    case CustomerFilter.HudumaNumber:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case CustomerFilter.Employer:
                        // Employer, duty station, membership class and electoral zone are each
                        // matched on the Description of the related record.
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.Employer.Description) > 0);
                        break;
                    case CustomerFilter.DutyStation:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) > 0);
                        break;
                    case CustomerFilter.MembershipClass:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.MembershipClass.Description) > 0);
                        break;
                    case CustomerFilter.ElectoralZone:
                        specification &= new DirectSpecification<BulkMessageBatchEntry>(c => SqlFunctions.PatIndex(text, c.Customer.ElectoralZone.Description) > 0);
                        break;
                    default:
                        break;
                }
            }
            // This is the unchanged batch filter when no condition was added.
            return specification;
        }
    }
}
