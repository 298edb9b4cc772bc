/*
 * Builds the query filters used to find refund batch entries: within one batch by status and an
 * optional customer search, by batch alone, by refund notification, by batch with a debit and
 * credit account pair, and the set ready to queue for posting. Several filters call SqlFunctions,
 * which Entity Framework translates to SQL Server functions. Those methods throw if run in memory,
 * so these filters only work inside a database query.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.PostingPeriodAgg;
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using System.Linq.Expressions;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundNotificationAgg;
using Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundTypeAgg;
using System.Data.Entity.SqlServer;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.RefundBatchEntryAgg
{
    public static class RefundBatchEntrySpecifications
    {
        /// <summary>
        /// Matches every entry.
        /// </summary>
        public static Specification<RefundBatchEntry> DefaultSpec()
        {
            Specification<RefundBatchEntry> spec = new TrueSpecification<RefundBatchEntry>();
            return spec;
        }

        /// <summary>
        /// The base condition is batch and status. The customer search then ANDs one more condition
        /// on a single field chosen by customerFilter, always reached through the entry's refund
        /// notification and its customer.
        /// </summary>
        public static Specification<RefundBatchEntry> RefundBatchEntryWithRefundBatchId(Guid refundBatchId, int status, string text, int customerFilter)
        {
            // Status is compared as an int, widened from the byte column.
            Specification<RefundBatchEntry> spec = new DirectSpecification<RefundBatchEntry>(c => c.RefundBatchId == refundBatchId && c.Status == status);

            // Blank text leaves only the batch and status conditions.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Every case below, including the member-number parse, uses the text after
                // SanitizePatIndexInput.
                text = text.SanitizePatIndexInput();
                // The int is cast to CustomerFilter with no check; a value with no case here adds
                // nothing, so the search text is ignored and every entry of that batch and status
                // matches.
                switch ((CustomerFilter)customerFilter)
                {
                    case CustomerFilter.MemberNumber:
                        int memberNo = 0;
                        // If the text doesn't parse, no condition is added. Example: "abc" with
                        // MemberNumber returns the same rows as an empty search, while "105" keeps
                        // only entries whose notification's customer has member number 105.
                        if (int.TryParse(text.StripPunctuation(), out memberNo))
                            spec = spec & new DirectSpecification<RefundBatchEntry>(x => x.RefundNotification.Customer.MemberNumber == memberNo);
                        break;
                    case CustomerFilter.PersonalIdentificationNumber:
                        // PATINDEX returns the one-based position where the pattern first matches,
                        // or zero, so > 0 keeps rows whose field matches the pattern text. Where
                        // the notification or the field is missing, the translated comparison sees
                        // null and the row drops out.
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.NonIndividualDescription:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.NonIndividualRegistrationNumber:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.AddressLine1:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.AddressLine2:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.Street:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalCode:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.City:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.Email:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Address.Email) > 0);
                        break;
                    case CustomerFilter.LandLine:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.MobileLine:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.Reference1:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.Reference2:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.Reference3:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Reference3) > 0);
                        break;
                    case CustomerFilter.BranchDescription:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Branch.Description) > 0);
                        break;
                    case CustomerFilter.HudumaNumber:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case CustomerFilter.EmployerDescription:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.Employer.Description) > 0);
                        break;
                    case CustomerFilter.DutStationDescription:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.DutyStation.Description) > 0);
                        break;
                    case CustomerFilter.ElectoralZoneDescription:
                        spec &= new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.PatIndex(text, c.RefundNotification.Customer.ElectoralZone.Description) > 0);
                        break;
                }
            }
            return spec;
        }

        /// <summary>
        /// Overload without status or text: returns all entries of one batch, in any status.
        /// </summary>
        public static Specification<RefundBatchEntry> RefundBatchEntryWithRefundBatchId(Guid refundBatchId)
        {
            Specification<RefundBatchEntry> spec = new DirectSpecification<RefundBatchEntry>(x => x.RefundBatchId == refundBatchId);
            return spec;
        }

        public static Specification<RefundBatchEntry> RefundBatchEntryWithRefundNotificationId(Guid refundNotificationId)
        {
            // RefundNotificationId is nullable, so entries with no notification never match here.
            Specification<RefundBatchEntry> spec = new DirectSpecification<RefundBatchEntry>(x => x.RefundNotificationId == refundNotificationId);
            return spec;
        }

        /// <summary>
        /// All three ids must match at once, and debit and credit are compared by position: an
        /// entry debiting A and crediting B is not found by a query for debit B, credit A.
        /// </summary>
        public static Specification<RefundBatchEntry> RefundBatchEntryWithRefundBatchIdAndCustomerAccountId(Guid refundBatchId, Guid? debitCustomerAccountId, Guid? creditCustomerAccountId)
        {
            Specification<RefundBatchEntry> spec = new DirectSpecification<RefundBatchEntry>(x => x.RefundBatchId == refundBatchId && 
                x.DebitCustomerAccountId == debitCustomerAccountId && x.CreditCustomerAccountId == creditCustomerAccountId);
            return spec;
        }

        /// <summary>
        /// Selects entries waiting to be posted: entry status PendingPosting, parent batch status
        /// Authorized, and created at most daysCap days ago.
        /// </summary>
        public static Specification<RefundBatchEntry> QueableRefundBatchEntries(int daysCap)
        {
            // SQL Server DATEDIFF with "DD" counts day boundaries crossed, not 24-hour spans. An
            // entry created at 23:50 is one day old at 00:10 the next day, so daysCap 0 keeps only
            // entries created on the server's current date. GETDATE reads the database server's
            // clock, while the factory stamps CreatedDate from the application machine's local
            // clock, so the two must share a time zone for the count to hold.
            Specification<RefundBatchEntry> spec = new DirectSpecification<RefundBatchEntry>(c => SqlFunctions.DateDiff("DD", c.CreatedDate, 
                SqlFunctions.GetDate()) <= daysCap && c.Status == (byte)Status.PendingPosting && c.RefundBatch.Status == (byte)Status.Authorized );

            return spec;
        }

    }
}
