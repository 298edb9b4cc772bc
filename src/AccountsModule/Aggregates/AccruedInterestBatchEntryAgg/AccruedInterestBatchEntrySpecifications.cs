/*
 * Builds query specifications over accrued interest batch entries. There is a match-all default
 * and a filter by parent batch. A search keeps one batch and status, then adds at most one
 * customer-field condition picked by a filter code. A selection returns recent queued entries
 * whose batch is active. Several predicates call SqlFunctions, so those specifications can only be
 * evaluated by Entity Framework against SQL Server, never in memory. The methods keep no state;
 * each call builds a new specification from its arguments.
 */
using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AccruedInterestBatchEntryAgg
{
    /// <summary>
    /// Defines the <see cref="AccruedInterestBatchEntrySpecifications" />
    /// </summary>
    public static class AccruedInterestBatchEntrySpecifications
    {
        /// <summary>
        /// The DefaultSpec
        /// </summary>
        /// <returns>The <see cref="Specification{AccruedInterestBatchEntry}"/></returns>
        public static Specification<AccruedInterestBatchEntry> DefaultSpec()
        {
            // TrueSpecification adds no condition, so every entry matches; it serves as a neutral
            // specification when no filter applies.
            Specification<AccruedInterestBatchEntry> specification = new TrueSpecification<AccruedInterestBatchEntry>();
            return specification;
        }

        /// <summary>
        /// The AccruedInterestBatchEntryWithAccruedInterestBatchId
        /// </summary>
        /// <param name="accruedInterestBatchId">The accruedInterestBatchId<see cref="Guid"/></param>
        /// <returns>The <see cref="Specification{AccruedInterestBatchEntry}"/></returns>
        public static Specification<AccruedInterestBatchEntry> AccruedInterestBatchEntryWithAccruedInterestBatchId(Guid accruedInterestBatchId)
        {
            // Matches on the foreign key value alone, so the predicate needs neither the batch nor
            // the customer record.
            Specification<AccruedInterestBatchEntry> specification = new DirectSpecification<AccruedInterestBatchEntry>(c => c.AccruedInterestBatchId == accruedInterestBatchId);
            return specification;
        }

        /// <summary>
        /// The AccruedInterestBatchEntryWithAccruedInterestBatchId
        /// </summary>
        /// <param name="accruedInterestBatchId">The accruedInterestBatchId<see cref="Guid"/></param>
        /// <param name="status">The status<see cref="int"/></param>
        /// <param name="text">The text<see cref="string"/></param>
        /// <param name="customerFilter">The customerFilter<see cref="int"/></param>
        /// <returns>The <see cref="Specification{AccruedInterestBatchEntry}"/></returns>
        public static Specification<AccruedInterestBatchEntry> AccruedInterestBatchEntryWithAccruedInterestBatchId(Guid accruedInterestBatchId, int status, string text, int customerFilter)
        {
            // The batch and status test is always applied, whatever the search text. The int
            // status is widened and compared with the byte Status column, so a value outside 0 to
            // 255 matches no entry.
            Specification<AccruedInterestBatchEntry> specification = new DirectSpecification<AccruedInterestBatchEntry>(c => c.AccruedInterestBatchId == accruedInterestBatchId && c.Status == status);
            // Null, empty or whitespace-only text skips the whole customer search, leaving only
            // the batch and status condition.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Every lambda below captures the variable text, not its current value, so a
                // reassignment made before the query runs changes the pattern sent to SQL.
                text = text.SanitizePatIndexInput();
                // The int is cast to the enum without a range check. A code that matches no case
                // adds nothing, so the text is silently ignored.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.MemberNumber:
                        var memberNumber = 0;
                        // Example: if stripping and extraction leave "1042", the customer's
                        // MemberNumber must equal 1042 exactly. TryParse fails on an empty result,
                        // on leftover non-digits or on a value above int.MaxValue, and control
                        // falls through to the pattern search.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber);
                        }
                        else
                        {
                            // The fallback uses the whole sanitized text, not the stripped digits,
                            // and tests it against Reference2 instead of the member number.
                            specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        }
                        break;
                    case CustomerFilter.AccountNumber:
                        // Unlike the member case, text is rewritten before parsing. Both the exact
                        // account-number match and the Reference1 fallback therefore use the
                        // ExtactAccountNumber result.
                        text = text.ExtactAccountNumber();
                        var accountNumber = 0;
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber);
                        }
                        else
                        {
                            // PATINDEX returns the 1-based position of the first match, or 0 when
                            // the pattern does not match, so > 0 keeps matching rows. A null
                            // column makes PATINDEX return NULL, the comparison is not true, and
                            // the row is excluded.
                            specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        }
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        // From here each case is a single PATINDEX test on one customer field,
                        // with no numeric shortcut. A null value in the searched field never
                        // matches, so customers without that detail drop out of the result.
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.BusinessName:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.BusinessRegistrationNumber:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.PersonalFileNumber:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;
                    // These conditions repeat the fallbacks of the AccountNumber and MemberNumber
                    // cases, but they always use the pattern, even when the text is all digits.
                    case CustomerFilter.Reference1:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.Reference2:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.Reference3:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                    // The Branch, Employer, DutyStation, MembershipClass and ElectoralZone cases
                    // match against the related record's Description text, not its key.
                    case CustomerFilter.Branch:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Branch.Description) > 0);
                        break;
                    case CustomerFilter.HudumaNumber:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case CustomerFilter.Employer:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Employer.Description) > 0);
                        break;
                    case CustomerFilter.DutyStation:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.DutyStation.Description) > 0);
                        break;
                    case CustomerFilter.MembershipClass:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.MembershipClass.Description) > 0);
                        break;
                    case CustomerFilter.ElectoralZone:
                        specification = specification & new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.ElectoralZone.Description) > 0);
                        break;
                }
            }

            // The result is the batch and status condition alone, or that condition combined with
            // exactly one customer-field condition.
            return specification;
        }


        /// <summary>
        /// The QueableAccruedInterestBatchEntries
        /// </summary>
        /// <param name="daysCap">The daysCap<see cref="int"/></param>
        /// <returns>The <see cref="Specification{AccruedInterestBatchEntry}"/></returns>
        public static Specification<AccruedInterestBatchEntry> QueableAccruedInterestBatchEntries(int daysCap)
        {
            // DateDiff with "DD" counts calendar-day boundaries between CreatedDate and the
            // database server's GETDATE(), not elapsed 24-hour spans. With daysCap 2, an entry
            // created late yesterday counts 1 and passes, while one created three calendar dates
            // ago counts 3 and is dropped. The factory stamps CreatedDate with DateTime.Now on the
            // application host, so a clock or time-zone gap between host and database shifts this
            // window. The entry must also be Queued, and its parent batch must be Active through
            // the AccruedInterestBatch navigation.
            Specification<AccruedInterestBatchEntry> specification = new DirectSpecification<AccruedInterestBatchEntry>(c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap && c.Status == (int)MonthlyBatchEntryStatus.Queued && c.AccruedInterestBatch.Status == (int)AccruedInterestBatchStatus.Active);
            return specification;
        }
    }
}
