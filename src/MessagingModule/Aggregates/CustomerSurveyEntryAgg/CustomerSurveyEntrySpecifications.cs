/*
 * Builds query specifications over customer survey entries, each a lambda on the entity that can
 * be combined with & and | and translated into a store query. The survey search starts from the
 * entries of one survey and, given search text, narrows by one column picked from an integer
 * filter code. The phone-number lookups return a special Id condition for blank input instead of
 * filtering by MSISDN, and they accept only surveys whose end date has not yet passed.
 */
using System;
using Domain.Seedwork.Specification;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.CustomerSurveyEntryAgg
{
	public static class CustomerSurveyEntrySpecifications
    {
        /// <summary>
        /// Blank or whitespace text skips all narrowing, so every entry of the survey matches. The
        /// filter integer is cast to CustomerSurveyEntryFilter without a range check.
        /// </summary>
        public static Specification<CustomerSurveyEntry> SurveyId(Guid surveyId, string text, int customerSurveyEntryFilter)
        {
            Specification<CustomerSurveyEntry> spec = new DirectSpecification<CustomerSurveyEntry>(csentry => csentry.SurveyEntry.SurveyId == surveyId);
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is cleaned once here, before any lambda below captures it. PatIndex
                // reads its first argument as a pattern, and every case uses this cleaned value,
                // including the serial-number parse.
                text = text.SanitizePatIndexInput();
                switch ((CustomerSurveyEntryFilter)customerSurveyEntryFilter)
                {
                    case CustomerSurveyEntryFilter.SurveyEntry:
                        // The sanitized text matches anywhere in the column. A null column gives
                        // no match.
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.SurveyEntry.Description) > 0);
                        break;
                    case CustomerSurveyEntryFilter.CustomerSerialNumber:
                        // If the stripped text does not parse as an int, no condition is added, so
                        // non-numeric input returns every entry of the survey rather than none.
                        int serialNumber = 0;
                        if (Int32.TryParse(text.StripPunctuation(), out serialNumber))
                            spec &= new DirectSpecification<CustomerSurveyEntry>(x => x.Customer.SerialNumber == serialNumber);
                        break;
                    case CustomerSurveyEntryFilter.MunicipalityId:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerSurveyEntryFilter.FirstName:
                        // This case and the ones after it reach through related customer parts
                        // (Individual, NonIndividual, Address, Branch); when the related row is
                        // absent, the entry does not match.
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerSurveyEntryFilter.LastName:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerSurveyEntryFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerSurveyEntryFilter.NonIndividual:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerSurveyEntryFilter.RegistrationNumber:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerSurveyEntryFilter.AddressLine1:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerSurveyEntryFilter.AddressLine2:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerSurveyEntryFilter.Street:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Address.Street) > 0);
                        break;
                    case CustomerSurveyEntryFilter.PostalCode:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerSurveyEntryFilter.City:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Address.City) > 0);
                        break;
                    case CustomerSurveyEntryFilter.Email:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Address.Email) > 0);
                        break;
                    case CustomerSurveyEntryFilter.LandLine:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerSurveyEntryFilter.MobilePhone:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerSurveyEntryFilter.Reference1:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Reference1) > 0);
                        break;
                    case CustomerSurveyEntryFilter.Reference2:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Reference2) > 0);
                        break;
                    case CustomerSurveyEntryFilter.Reference3:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Reference3) > 0);
                        break;
                    case CustomerSurveyEntryFilter.Branch:
                        spec &= new DirectSpecification<CustomerSurveyEntry>(x => SqlFunctions.PatIndex(text, x.Customer.Branch.Description) > 0);
                        break;
                    // An unknown filter code adds nothing, so the result is the same as passing no
                    // text.
                    default:
                        break;
                }
            }
            return spec;
        }

        /// <summary>
        /// The survey is reached through the related survey entry's SurveyId, because this entity
        /// stores only SurveyEntryId.
        /// </summary>
        public static Specification<CustomerSurveyEntry> CustomerIdSurveyId(Guid customerId, Guid surveyId)
        {
            return new DirectSpecification<CustomerSurveyEntry>(csentry => csentry.CustomerId == customerId && csentry.SurveyEntry.SurveyId == surveyId);
        }

        /// <summary>
        /// Matches on exact phone number and exact status, and only while the related survey's
        /// EndDate is at or after the current time.
        /// </summary>
        public static Specification<CustomerSurveyEntry> WithMSISDNAndStatus(string msisdn, byte status)
        {
            if (!string.IsNullOrWhiteSpace(msisdn))
            {
                return new DirectSpecification<CustomerSurveyEntry>(csentry => csentry.MSISDN == msisdn && csentry.Status == status && csentry.SurveyEntry.Survey.EndDate >= DateTime.Now);
            }
            else
            {
                // Blank input is never compared with MSISDN; the returned spec accepts only an
                // entity whose Id equals Guid.Empty.
                return new DirectSpecification<CustomerSurveyEntry>(csentry => csentry.Id == Guid.Empty);
            }
        }

        public static Specification<CustomerSurveyEntry> PendingActivationOpenOrClosedMSISDN(string msisdn)
        {
            if (!string.IsNullOrWhiteSpace(msisdn))
            {
                // Unlike WithMSISDNAndStatus, any status other than Closed passes here, as long as
                // the survey has not ended.
                return new DirectSpecification<CustomerSurveyEntry>(csentry => csentry.MSISDN == msisdn && csentry.SurveyEntry.Survey.EndDate >= DateTime.Now && csentry.Status != (byte)CustomerSurveyEntryStatus.Closed);
            }
            else
            {
                return new DirectSpecification<CustomerSurveyEntry>(csentry => csentry.Id == Guid.Empty);
            }
        }
    }
}
