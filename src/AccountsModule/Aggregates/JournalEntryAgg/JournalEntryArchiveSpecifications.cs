/*
 * Builds query specifications that select JournalEntryArchive rows, each static method returning a
 * composable predicate rather than running a query itself. Most methods start from a base
 * predicate (always-true, a created-date window, a date window picked by a filter code, or a
 * server-side day cap). Where an id array is given, they AND on an OR-chain of per-id equality
 * checks. Three of them can also AND one free-text PATINDEX match, whose target column comes from
 * casting an int to JournalEntryFilter. Because SqlFunctions calls appear inside the predicates,
 * the results only work when LINQ to Entities translates them to SQL; no state is shared between
 * calls.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Entity.SqlServer;
using System.Linq;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.JournalEntryAgg
{
    /// <summary>
    /// Stateless factory: every call builds a fresh specification, so callers can combine or reuse
    /// the results without affecting other calls.
    /// </summary>
    public static class JournalEntryArchiveSpecifications
    {
        /// <summary>
        /// Matches archive entries whose JournalArchiveId equals any of the given ids; a null or
        /// empty array gives a specification that matches every row.
        /// </summary>
        public static Specification<JournalEntryArchive> JournalEntryArchivesWithJournalArchiveIds(params Guid[] journalArchiveIds)
        {
            // TrueSpecification is the neutral starting point, so ANDing the id chain onto it
            // leaves only the id condition in effect.
            Specification<JournalEntryArchive> specification = new TrueSpecification<JournalEntryArchive>();
            var journalArchiveIdSpecs = new List<Specification<JournalEntryArchive>>();
            // A null array returns the match-all specification at once, so no id filter is
            // applied.
            if (journalArchiveIds == null) return specification;

            // One equality predicate is built per id; each lambda captures its own
            // journalArchiveId parameter, so each expression keeps its own value when translated.
            // Duplicate ids produce duplicate OR branches, which match the same rows.
            Array.ForEach(journalArchiveIds, 
                journalArchiveId =>
                    {
                        DirectSpecification<JournalEntryArchive> journalArchiveSpec =
                            new DirectSpecification<JournalEntryArchive>
                                (x => x.JournalArchiveId == journalArchiveId);
                        journalArchiveIdSpecs.Add(journalArchiveSpec);
                    });

            // An empty array produces no predicates and skips this block, leaving the match-all
            // result.
            if (journalArchiveIdSpecs.Any())
            {
                // Left fold with OR: for ids [A, B, C] the chain becomes (A | B) | C, so a row
                // passes if its JournalArchiveId equals any one of them.
                Specification<JournalEntryArchive> journalArchiveSpecFinal = journalArchiveIdSpecs[0];
                for (int i = 1; i < journalArchiveIdSpecs.Count; i++)
                {
                    journalArchiveSpecFinal |= journalArchiveIdSpecs[i];
                }
                specification &= journalArchiveSpecFinal;
            }

            return specification;
        }

        /// <summary>
        /// Finds one customer account's archive entries created in an inclusive date window,
        /// optionally narrowed to a set of chart-of-account ids and one text search.
        /// </summary>
        public static Specification<JournalEntryArchive> JournalEntryArchivesWithCustomerAccountIdAndDateRange(Guid customerAccountId, DateTime startDate, DateTime endDate, string text, int journalEntryFilter, params Guid[] chartOfAccountIds)
        {
            // endDate is replaced by its AdjustTimeSpan result before the predicate is built, and
            // that adjusted value becomes the inclusive upper bound compared against CreatedDate.
            endDate = endDate.AdjustTimeSpan();
            Specification<JournalEntryArchive> specification = new DirectSpecification<JournalEntryArchive>
                (x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            var chartOfAccountIdSpecs = new List<Specification<JournalEntryArchive>>();
            // A null or empty chart-of-account array adds no account filter, so entries under
            // every chart of account in the window are kept.
            if (chartOfAccountIds != null)
            {
                Array.ForEach(chartOfAccountIds, 
                    chartOfAccountId =>
                        {
                            DirectSpecification<JournalEntryArchive> chartOfAccountIdSpec =
                                new DirectSpecification<JournalEntryArchive>
                                    (x => x.ChartOfAccountId == chartOfAccountId);
                            chartOfAccountIdSpecs.Add(chartOfAccountIdSpec);
                        });

                if (chartOfAccountIdSpecs.Any())
                {
                    // Same OR fold as for journal archive ids: ids [X, Y] become X | Y, and the
                    // chain is then ANDed with the date window.
                    Specification<JournalEntryArchive> chartOfAccountIdSpecFinal = chartOfAccountIdSpecs[0];
                    for (int i = 1; i < chartOfAccountIdSpecs.Count; i++)
                    {
                        chartOfAccountIdSpecFinal |= chartOfAccountIdSpecs[i];
                    }
                    specification &= chartOfAccountIdSpecFinal;
                }
            }

            // The customer account match is ANDed in every case, regardless of the optional
            // filters.
            specification &= new DirectSpecification<JournalEntryArchive>(x => x.CustomerAccountId == customerAccountId);

            // Null, empty or whitespace-only text skips the search entirely, and
            // journalEntryFilter is then ignored.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // text is replaced by its sanitized form before any lambda below is built, so the
                // value sent to PATINDEX as the pattern is the sanitized one.
                text = text.SanitizePatIndexInput();
                // The int is cast to JournalEntryFilter; a value with no matching case falls
                // through and adds no text condition, leaving the other filters unchanged.
                switch ((JournalEntryFilter)journalEntryFilter)
                {
                    case JournalEntryFilter.BranchName:
                        // PATINDEX returns the 1-based position where the pattern matches, or 0
                        // when it does not, so > 0 keeps matching rows. A NULL column makes
                        // PATINDEX return NULL, which fails the comparison and drops the row.
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.Branch.Description) > 0);
                        break;
                    case JournalEntryFilter.PrimaryDescription:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.PrimaryDescription) > 0);
                        break;
                    case JournalEntryFilter.SecondaryDescription:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.SecondaryDescription) > 0);
                        break;
                    case JournalEntryFilter.JournalReference:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.Reference) > 0);
                        break;
                    case JournalEntryFilter.ApplicationUserName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.ApplicationUserName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentUserName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentUserName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMachineName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMachineName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentDomainName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentDomainName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentOSVersion:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentOSVersion) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMACAddress:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMACAddress) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMotherboardSerialNumber:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMotherboardSerialNumber) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentProcessorId:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentProcessorId) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentIPAddress:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentIPAddress) > 0);
                        break;
                    case JournalEntryFilter.ChartOfAccountName:
                        // This case searches the entry's own ChartOfAccount navigation rather than
                        // the parent JournalArchive, unlike the cases above it.
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                    case JournalEntryFilter.CustomerFirstName:
                        // The customer name cases reach through CustomerAccount, Customer and
                        // Individual. Entries where any of these yields a NULL name column do not
                        // match.
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case JournalEntryFilter.CustomerLastName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    case JournalEntryFilter.ClientReference1:
                        // The three client reference cases search Customer.Reference1, Reference2
                        // and Reference3 respectively, each as a separate column.
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case JournalEntryFilter.ClientReference2:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case JournalEntryFilter.ClientReference3:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;
                }
            }

            return specification;
        }

        /// <summary>
        /// Same shape as the customer-account variant, but keyed on ReferenceId. Its text switch
        /// has no customer-name or client-reference cases, so those filter values add nothing here.
        /// </summary>
        public static Specification<JournalEntryArchive> JournalEntryArchivesWithReferenceIdAndDateRange(Guid referenceId, DateTime startDate, DateTime endDate, string text, int journalEntryFilter, params Guid[] chartOfAccountIds)
        {
            // As in the other variant, endDate becomes the AdjustTimeSpan result, which is the
            // inclusive upper bound checked against CreatedDate.
            endDate = endDate.AdjustTimeSpan();
            Specification<JournalEntryArchive> specification = new DirectSpecification<JournalEntryArchive>
                (x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            var chartOfAccountIdSpecs = new List<Specification<JournalEntryArchive>>();
            // A null or empty array leaves the result unrestricted by chart of account.
            if (chartOfAccountIds != null)
            {
                Array.ForEach(chartOfAccountIds,
                    chartOfAccountId =>
                    {
                        DirectSpecification<JournalEntryArchive> chartOfAccountIdSpec =
                            new DirectSpecification<JournalEntryArchive>
                                (x => x.ChartOfAccountId == chartOfAccountId);
                        chartOfAccountIdSpecs.Add(chartOfAccountIdSpec);
                    });

                if (chartOfAccountIdSpecs.Any())
                {
                    // OR fold over the per-account predicates, ANDed with the created-date window
                    // once complete.
                    Specification<JournalEntryArchive> chartOfAccountIdSpecFinal = chartOfAccountIdSpecs[0];
                    for (int i = 1; i < chartOfAccountIdSpecs.Count; i++)
                    {
                        chartOfAccountIdSpecFinal |= chartOfAccountIdSpecs[i];
                    }
                    specification &= chartOfAccountIdSpecFinal;
                }
            }
            // ReferenceId equality is always ANDed, whatever the optional filters are.
            specification &= new DirectSpecification<JournalEntryArchive>(x => x.ReferenceId == referenceId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();
                // Only the journal-archive, environment and chart-of-account-name filters are
                // handled; any other cast value matches no case and leaves the specification as
                // built above.
                switch ((JournalEntryFilter)journalEntryFilter)
                {
                    case JournalEntryFilter.BranchName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.Branch.Description) > 0);
                        break;
                    case JournalEntryFilter.PrimaryDescription:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.PrimaryDescription) > 0);
                        break;
                    case JournalEntryFilter.SecondaryDescription:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.SecondaryDescription) > 0);
                        break;
                    case JournalEntryFilter.JournalReference:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.Reference) > 0);
                        break;
                    case JournalEntryFilter.ApplicationUserName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.ApplicationUserName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentUserName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentUserName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMachineName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMachineName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentDomainName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentDomainName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentOSVersion:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentOSVersion) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMACAddress:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMACAddress) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMotherboardSerialNumber:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMotherboardSerialNumber) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentProcessorId:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentProcessorId) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentIPAddress:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentIPAddress) > 0);
                        break;
                    case JournalEntryFilter.ChartOfAccountName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                }
            }

            return specification;
        }

        /// <summary>
        /// Finds archive entries for one chart of account in an inclusive date window, where
        /// transactionDateFilter chooses whether ValueDate or CreatedDate is the date compared. It
        /// offers the widest set of text filters of the three search methods, including numeric
        /// member and account number matching.
        /// </summary>
        public static Specification<JournalEntryArchive> JournalEntryArchivesWithChartOfAccountIdAndDateRange(Guid chartOfAccountId, DateTime startDate, DateTime endDate, string text, int journalEntryFilter, int transactionDateFilter)
        {
            // Starts as null and is set only by the date-filter switch; a transactionDateFilter
            // value matching neither case leaves it null.
            Specification<JournalEntryArchive> specification = null;
            // The adjusted endDate is computed once and shared by both date-column branches.
            endDate = endDate.AdjustTimeSpan();

            // transactionDateFilter is cast to TransactionDateFilter to pick the date column; the
            // chart-of-account match is folded into the same predicate in each branch rather than
            // ANDed separately.
            switch ((TransactionDateFilter)transactionDateFilter)
            {
                case TransactionDateFilter.ValueDate:
                    // Bounds are inclusive at both ends: with startDate and the adjusted endDate,
                    // a row whose ValueDate equals either bound is kept.
                    specification = new DirectSpecification<JournalEntryArchive>(x => x.ValueDate >= startDate && x.ValueDate <= endDate && x.ChartOfAccountId == chartOfAccountId);
                    break;
                case TransactionDateFilter.CreatedDate:
                    specification = new DirectSpecification<JournalEntryArchive>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.ChartOfAccountId == chartOfAccountId);
                    break;
            }
            
            // Whitespace-only or null text skips every text filter, including the numeric member
            // and account number cases.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Sanitized before use, so both the PATINDEX patterns and the numeric parsing
                // below work from the sanitized text.
                text = text.SanitizePatIndexInput();
                switch ((JournalEntryFilter)journalEntryFilter)
                {
                    case JournalEntryFilter.BranchName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.Branch.Description) > 0);
                        break;
                    case JournalEntryFilter.PrimaryDescription:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.PrimaryDescription) > 0);
                        break;
                    case JournalEntryFilter.SecondaryDescription:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.SecondaryDescription) > 0);
                        break;
                    case JournalEntryFilter.JournalReference:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.Reference) > 0);
                        break;
                    case JournalEntryFilter.ApplicationUserName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.ApplicationUserName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentUserName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentUserName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMachineName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMachineName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentDomainName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentDomainName) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentOSVersion:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentOSVersion) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMACAddress:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMACAddress) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentMotherboardSerialNumber:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentMotherboardSerialNumber) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentProcessorId:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentProcessorId) > 0);
                        break;
                    case JournalEntryFilter.EnvironmentIPAddress:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.JournalArchive.EnvironmentIPAddress) > 0);
                        break;
                    case JournalEntryFilter.ChartOfAccountName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.ChartOfAccount.AccountName) > 0);
                        break;
                    case JournalEntryFilter.CustomerFirstName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;
                    case JournalEntryFilter.CustomerLastName:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;
                    // Member numbers are matched by exact integer equality, not by pattern. The
                    // text first goes through StripPunctuation and then ExtractNumbers, and the
                    // result is parsed as an int.
                    case JournalEntryFilter.CustomerMemberNumber:
                        int memberNumber;
                        // When int.TryParse fails (an empty result, or digits beyond int range
                        // such as 99999999999), no condition is added, so the search text is
                        // silently dropped and the date and account filter alone apply.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            specification &= new DirectSpecification<JournalEntryArchive>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber);
                        }
                        break;
                    case JournalEntryFilter.CustomerAccountNumber:
                        int accountNumber;
                        // Same parse-then-equality rule as the member number, applied to
                        // Customer.AccountNumber; a failed parse adds no condition.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            specification &= new DirectSpecification<JournalEntryArchive>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber);
                        }
                        break;
                    case JournalEntryFilter.CustomerPersonalFileNumber:
                        // The personal file number and identity card cases use PATINDEX like the
                        // other text filters, so they match by pattern rather than by exact
                        // number.
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;
                    case JournalEntryFilter.CustomerIdentityCard:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case JournalEntryFilter.ClientReference1:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;
                    case JournalEntryFilter.ClientReference2:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;
                    case JournalEntryFilter.ClientReference3:
                        specification &= new DirectSpecification<JournalEntryArchive>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;

                }
            }
            return specification;
        }

        /// <summary>
        /// Finds archive entries linked, through their JournalArchive, to any of the given
        /// alternate channel log ids, limited to entries created within daysCap days of the
        /// database server's current date.
        /// </summary>
        public static Specification<JournalEntryArchive> JournalEntryArchivesWithAlternateChannelLogId(int daysCap, params Guid[] alternateChannelLogIds)
        {
            // DATEDIFF with DD counts calendar-day boundaries crossed on the server clock, not
            // elapsed hours. An entry created at 23:59 and checked at 00:01 the next day counts as
            // 1, and with daysCap 0 only entries created on the server's current date pass.
            Specification<JournalEntryArchive> specification = new DirectSpecification<JournalEntryArchive>(x => SqlFunctions.DateDiff("DD", x.CreatedDate, SqlFunctions.GetDate()) <= daysCap);

            var alternateChannelLogIdSpecs = new List<Specification<JournalEntryArchive>>();
            // A null or empty array adds no id filter, leaving only the day cap, which then
            // matches recent entries for every channel log.
            if (alternateChannelLogIds != null)
            {
                Array.ForEach(alternateChannelLogIds,
                    alternateChannelLogId =>
                    {
                        // Compares through the JournalArchive navigation, so the id check is on
                        // the parent journal, not a column of the entry itself.
                        DirectSpecification<JournalEntryArchive> alternateChannelLogIdSpec =
                            new DirectSpecification<JournalEntryArchive>
                                (x => x.JournalArchive.AlternateChannelLogId == alternateChannelLogId);
                        alternateChannelLogIdSpecs.Add(alternateChannelLogIdSpec);
                    });

                if (alternateChannelLogIdSpecs.Any())
                {
                    // OR fold over the per-log predicates: ids [L1, L2] become L1 | L2, and the
                    // chain is ANDed with the day cap.
                    Specification<JournalEntryArchive> alternateChannelLogIdSpecFinal = alternateChannelLogIdSpecs[0];
                    for (int i = 1; i < alternateChannelLogIdSpecs.Count; i++)
                    {
                        alternateChannelLogIdSpecFinal |= alternateChannelLogIdSpecs[i];
                    }
                    specification &= alternateChannelLogIdSpecFinal;
                }
            }

            return specification;
        }
    }
}
