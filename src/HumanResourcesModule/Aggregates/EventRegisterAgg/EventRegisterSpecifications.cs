/*
 * Builds query specifications over event register records that Entity Framework translates to SQL
 * Server. DefaultSpec matches every record. FullText always limits results to a creation-date
 * window and, when search text is given, ANDs in at most one further condition chosen by the
 * filter code. Most filters match a single customer, employee or remarks column with PATINDEX
 * against the sanitized text, while the All filter only tries a numeric serial-number match.
 */
using System;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EventRegisterAgg
{
    public static class EventRegisterSpecifications
    {
        public static Specification<EventRegister> DefaultSpec()
        {
            // TrueSpecification accepts every record, giving a neutral starting point that callers
            // can combine with other specifications.
            Specification<EventRegister> spec = new TrueSpecification<EventRegister>();

            return spec;
        }

        public static Specification<EventRegister> FullText(DateTime startDate, DateTime endDate, string text, int eventRegisterFilter)
        {
            // The end date goes through AdjustTimeSpan before use as the upper bound, and that
            // bound is inclusive.
            endDate = endDate.AdjustTimeSpan();

            // The date window is applied even when no text is given, so a search with empty text
            // still returns only records created between the two dates.
            Specification<EventRegister> spec = new DirectSpecification<EventRegister>(x => (x.CreatedDate >= startDate) && (x.CreatedDate <= endDate));

            // Null, empty or whitespace-only text skips the switch entirely, leaving the date
            // window as the only condition.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Every lambda below captures this reassigned value, so the sanitizing must happen
                // before any of them is built.
                text = text.SanitizePatIndexInput();

                // The int is cast to the enum without validation. A value that matches no case
                // adds nothing, and the result filters by date only.
                switch ((EventRegisterFilter)eventRegisterFilter)
                {
                    case EventRegisterFilter.All:

                        int number = default(int);

                        // The sanitized text is parsed after punctuation is stripped. For example,
                        // "42" matches customers with SerialNumber 42, while "Smith" fails to
                        // parse and adds no condition, so All then means date range only.
                        if (int.TryParse(text.StripPunctuation(), out number))
                        {
                            spec &= new DirectSpecification<EventRegister>(x => x.Employee.Customer.SerialNumber == number);
                            break;
                        }

                        break;

                    case EventRegisterFilter.Customer_PersonalIdentificationNumber:

                        // PATINDEX returns the 1-based position of the first match or 0 when there
                        // is none, so > 0 means found. A NULL column yields NULL, which fails the
                        // comparison and drops the row. Whether this works as a substring search
                        // depends on the wildcards present in the sanitized pattern.
                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    case EventRegisterFilter.Customer_FirstName:

                        // Name and identity-card filters go through the customer's Individual
                        // rather than the customer record itself.
                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.FirstName) > 0);
                        break;

                    case EventRegisterFilter.Customer_LastName:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.LastName) > 0);
                        break;

                    case EventRegisterFilter.Customer_IdentityCardNumber:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case EventRegisterFilter.Customer_Address_AddressLine1:

                        // The address filters all read from the customer's Address, one column per
                        // case, using the same PATINDEX rule.
                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine1) > 0);
                        break;

                    case EventRegisterFilter.Customer_Address_AddressLine2:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.AddressLine2) > 0);
                        break;

                    case EventRegisterFilter.Customer_Address_Street:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Street) > 0);
                        break;

                    case EventRegisterFilter.Customer_Address_PostalCode:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.PostalCode) > 0);
                        break;

                    case EventRegisterFilter.Customer_Address_City:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.City) > 0);
                        break;

                    case EventRegisterFilter.Customer_Address_Email:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.Email) > 0);
                        break;

                    case EventRegisterFilter.Customer_Address_LandLine:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.LandLine) > 0);
                        break;

                    case EventRegisterFilter.Customer_Address_MobileLine:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Address.MobileLine) > 0);
                        break;

                    case EventRegisterFilter.Customer_Reference1:

                        // The three reference filters differ only in which reference column of the
                        // customer they test.
                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference1) > 0);
                        break;

                    case EventRegisterFilter.Customer_Reference2:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference2) > 0);
                        break;

                    case EventRegisterFilter.Customer_Reference3:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.Customer.Reference3) > 0);
                        break;

                    case EventRegisterFilter.NationalSocialSecurityFundNumber:

                        // This filter and the hospital-insurance filter below test the employee's
                        // own columns rather than the linked customer.
                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.NationalSocialSecurityFundNumber) > 0);
                        break;

                    case EventRegisterFilter.NationalHospitalInsuranceFundNumber:

                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Employee.NationalHospitalInsuranceFundNumber) > 0);
                        break;

                    case EventRegisterFilter.Remarks:

                        // Remarks is read from the event register row itself, the only filter that
                        // involves no related table.
                        spec &= new DirectSpecification<EventRegister>(c => SqlFunctions.PatIndex(text, c.Remarks) > 0);
                        break;                    
                }
            }

            return spec;
        }

    }
}
