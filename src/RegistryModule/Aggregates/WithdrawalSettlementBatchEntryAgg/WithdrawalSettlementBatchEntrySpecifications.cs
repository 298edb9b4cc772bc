/*
 * Builds query specifications for withdrawal settlement batch entries that Entity Framework
 * translates to SQL Server. The filtered variant starts from a batch id plus status test and, when
 * search text is given, ANDs one extra predicate chosen by the customerFilter value, reaching
 * through the entry's WithdrawalNotification to its Customer and related records. Most text
 * filters use SqlFunctions.PatIndex, and QueableWithdrawalSettlementBatchEntries uses
 * SqlFunctions.DateDiff and GetDate, so these specifications work only inside LINQ to Entities
 * queries, not against in-memory collections.
 */
using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.WithdrawalSettlementBatchEntryAgg
{
    public static class WithdrawalSettlementBatchEntrySpecifications
    {
        /// <summary>
        /// A match-all specification that other filters can be ANDed onto.
        /// </summary>
        public static Specification<WithdrawalSettlementBatchEntry> DefaultSpec()
        {
            Specification<WithdrawalSettlementBatchEntry> spec = new TrueSpecification<WithdrawalSettlementBatchEntry>();
            return spec;
        }

        /// <summary>
        /// Selects all entries of one batch regardless of status; the four-argument overload below
        /// adds status and search filters.
        /// </summary>
        public static Specification<WithdrawalSettlementBatchEntry> WithdrawalSettlementBatchEntryWithWithdrawalSettlementBatchId(Guid withdrawalSettlementBatchId)
        {
            return new DirectSpecification<WithdrawalSettlementBatchEntry>(
                c => c.WithdrawalSettlementBatchId == withdrawalSettlementBatchId);
        }

        public static Specification<WithdrawalSettlementBatchEntry> WithdrawalSettlementBatchEntryWithWithdrawalSettlementBatchId(Guid withdrawalSettlementBatchId, int status, string text, int customerFilter)
        {
            // The status argument is an int compared against the byte column, so any value outside
            // 0 to 255 matches no entry.
            Specification<WithdrawalSettlementBatchEntry> spec = new DirectSpecification<WithdrawalSettlementBatchEntry>(
                c => c.WithdrawalSettlementBatchId == withdrawalSettlementBatchId
                        && c.Status == status);

            // Null or whitespace text, or a customerFilter value with no case below, leaves only
            // the batch and status test.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The sanitized text is what every case below receives, including the member
                // number parse.
                text = text.SanitizePatIndexInput();

                // The int is cast to CustomerFilter without validation, so an undefined value
                // simply falls through the switch.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.MemberNumber:
                        int memberNumber = 0;
                        // Punctuation is stripped and digits are extracted before parsing, so only
                        // the numeric part counts; int.TryParse turns "00123" into 123. If nothing
                        // parses or the digits exceed the int range, no member filter is added and
                        // the search text is effectively ignored.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(x => x.WithdrawalNotification.Customer.MemberNumber == memberNumber);
                        }
                        break;

                    case CustomerFilter.Personal:
                        // SQL Server PATINDEX returns the 1-based start of the first match of the
                        // pattern in the column and 0 when there is none, so > 0 keeps rows that
                        // match; a NULL column yields NULL, which does not pass. Each following
                        // case applies the same test to a different customer field.
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    case CustomerFilter.FirstName:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Individual.FirstName) > 0);
                        break;

                    case CustomerFilter.LastName:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Individual.LastName) > 0);
                        break;

                    case CustomerFilter.IdentityNumber:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    // Description and RegistrationNumber are read through NonIndividual, while
                    // FirstName, LastName, IdentityNumber and HudumaNo read through Individual, so
                    // each finds only customers that have the matching related record.
                    case CustomerFilter.Description:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.NonIndividual.Description) > 0);
                        break;

                    case CustomerFilter.RegistrationNumber:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case CustomerFilter.Address1:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Address.AddressLine1) > 0);
                        break;

                    case CustomerFilter.Address2:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Address.AddressLine2) > 0);
                        break;

                    // Address3 is matched against the Street field.
                    case CustomerFilter.Address3:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Address.Street) > 0);
                        break;

                    case CustomerFilter.PostalCode:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Address.PostalCode) > 0);
                        break;

                    case CustomerFilter.City:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Address.City) > 0);
                        break;

                    case CustomerFilter.Email:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Address.Email) > 0);
                        break;

                    case CustomerFilter.Telephone1:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Address.LandLine) > 0);
                        break;

                    case CustomerFilter.Telephone2:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Address.MobileLine) > 0);
                        break;

                    case CustomerFilter.Reference1:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Reference1) > 0);
                        break;

                    case CustomerFilter.Reference2:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Reference2) > 0);
                        break;

                    case CustomerFilter.Reference3:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Reference3) > 0);
                        break;

                    case CustomerFilter.Branch:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Branch.Description) > 0);
                        break;

                    case CustomerFilter.HudumaNo:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Individual.HudumaNumber) > 0);
                        break;

                    // DutyStation compares against the customer's Employer description, while
                    // Station below compares against its DutyStation description.
                    case CustomerFilter.DutyStation:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.Employer.Description) > 0);
                        break;

                    case CustomerFilter.Station:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.DutyStation.Description) > 0);
                        break;

                    case CustomerFilter.MembershipClass:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.MembershipClass.Description) > 0);
                        break;

                    case CustomerFilter.ElectoralZone:
                        spec &= new DirectSpecification<WithdrawalSettlementBatchEntry>(
                            c => SqlFunctions.PatIndex(text, c.WithdrawalNotification.Customer.ElectoralZone.Description) > 0);
                        break;
                }
            }

            return spec;
        }

        /// <summary>
        /// Selects Pending entries in an Authorized batch that were created no more than daysCap
        /// days ago.
        /// </summary>
        public static Specification<WithdrawalSettlementBatchEntry> QueableWithdrawalSettlementBatchEntries(int daysCap)
        {
            // DATEDIFF with DD counts calendar-day boundaries between CreatedDate and the database
            // server's current time, not elapsed 24-hour periods: with daysCap 0 only entries
            // created on the server's current date qualify, and an entry created at 23:59
            // yesterday counts as 1 day old a minute later. CreatedDate comes from the
            // application's local clock, so a time-zone difference between application and
            // database servers shifts the window.
            return new DirectSpecification<WithdrawalSettlementBatchEntry>(
                c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap &&
                    c.Status == (byte)Infrastructure.Crosscutting.Framework.Utils.WithdrawalSettlementBatchEntryStatus.Pending &&
                    c.WithdrawalSettlementBatch.Status == (byte)Infrastructure.Crosscutting.Framework.Utils.WithdrawalSettlementBatchStatus.Authorized);
        }

        /// <summary>
        /// Finds entries by notification id; nothing here limits a notification to one entry, so
        /// the result may span several batches.
        /// </summary>
        public static Specification<WithdrawalSettlementBatchEntry> WithdrawalSettlementBatchEntryWithWithdrawalNotificationId(Guid withdrawalNotificationId)
        {
            return new DirectSpecification<WithdrawalSettlementBatchEntry>(
                x => x.WithdrawalNotificationId == withdrawalNotificationId);
        }
    }
}
