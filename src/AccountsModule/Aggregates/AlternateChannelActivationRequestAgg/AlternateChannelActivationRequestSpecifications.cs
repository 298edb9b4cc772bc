/*
 * Builds query specifications for alternate channel activation requests, meant to be translated
 * into SQL by Entity Framework. The ones that call SqlFunctions (DateDiff, GetDate, PatIndex) run
 * only against SQL Server and cannot be evaluated over objects in memory. Most methods return one
 * fixed predicate over channel type, payload origin, status and notification flags. The full-text
 * search starts from an inclusive creation-date window. When search text is given, it narrows that
 * window with one extra predicate chosen by the customer filter value.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.AlternateChannelActivationRequestAgg
{
    public static class AlternateChannelActivationRequestSpecifications
    {
        /// <summary>
        /// Returns a TrueSpecification rather than a field predicate, so no request property is
        /// tested.
        /// </summary>
        public static Specification<AlternateChannelActivationRequest> DefaultSpec()
        {
            return new TrueSpecification<AlternateChannelActivationRequest>();
        }
        /// <summary>
        /// Matches three values at once, all by equality: channel type, the payload's Origin and
        /// the payload's TransactionCode.
        /// </summary>
        public static ISpecification<AlternateChannelActivationRequest> AlternateChannelActivationRequestWithAlternateChannelTypeAndOriginAndTransactionCode(int alternateChannelType, int payloadOrigin, string payloadTransactionCode)
        {
            return new DirectSpecification<AlternateChannelActivationRequest>(x => x.AlternateChannelType == alternateChannelType && x.ActivationRequestPayload.Origin == payloadOrigin && x.ActivationRequestPayload.TransactionCode == payloadTransactionCode);
        }
        /// <summary>
        /// Uses the same channel type and origin test as the transaction-code lookup, but the third
        /// value is the request's own BillReference rather than a payload field.
        /// </summary>
        public static ISpecification<AlternateChannelActivationRequest> AlternateChannelActivationRequestWithAlternateChannelTypeAndOriginAndBillReference(int alternateChannelType, int payloadOrigin, string billReference)
        {
            return new DirectSpecification<AlternateChannelActivationRequest>(x => x.AlternateChannelType == alternateChannelType && x.ActivationRequestPayload.Origin == payloadOrigin && x.BillReference == billReference);
        }
        /// <summary>
        /// Does not restrict by status or date, so it can match several requests for the same
        /// customer and channel.
        /// </summary>
        public static ISpecification<AlternateChannelActivationRequest> AlternateChannelActivationRequestWithCustomerIdAndAlternateChannelType(Guid customerId, int alternateChannelType)
        {
            return new DirectSpecification<AlternateChannelActivationRequest>(x => x.CustomerId == customerId && x.AlternateChannelType == alternateChannelType);
        }
        /// <summary>
        /// Selects requests with status Initialized and IsThirdPartyNotified false, on the given
        /// channel, created within daysCap days. DateDiff with "DD" counts calendar-day boundaries
        /// between CreatedDate and the database server's clock, not elapsed 24-hour periods. With
        /// daysCap 2, a request created at 23:59 three days ago gives 3 and is excluded, while one
        /// created at 00:01 two days ago gives 2 and is included. A daysCap of 0 keeps only
        /// requests created on the server's current date.
        /// </summary>
        public static Specification<AlternateChannelActivationRequest> ThirdPartyNotifiableAlternateChannelActivationRequests(int daysCap, int alternateChannelType)
        {
            return new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.DateDiff("DD", c.CreatedDate, System.Data.Entity.SqlServer.SqlFunctions.GetDate()) <= daysCap && c.AlternateChannelType == alternateChannelType && c.Status == (int)AlternateChannelActivationRequestStatus.Initialized && !c.IsThirdPartyNotified);
        }
        /// <summary>
        /// Selects requests from one payload origin whose status is PreApprovalFailed,
        /// PostApprovalFailed or Success, with IPNEnabled set and IPNStatus still NotNotified. It
        /// uses the same daysCap day window as the third-party query. Initialized requests never
        /// match here, whatever their flags.
        /// </summary>
        public static Specification<AlternateChannelActivationRequest> InstantPaymentNotificationAlternateChannelActivationRequests(int daysCap, int activationRequestOrigin)
        {
            return new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.DateDiff("DD", c.CreatedDate, System.Data.Entity.SqlServer.SqlFunctions.GetDate()) <= daysCap && c.ActivationRequestPayload.Origin == activationRequestOrigin && (c.Status == (int)AlternateChannelActivationRequestStatus.PreApprovalFailed || c.Status == (int)AlternateChannelActivationRequestStatus.PostApprovalFailed || c.Status == (int)AlternateChannelActivationRequestStatus.Success) && (c.IPNEnabled && c.IPNStatus == (int)AlternateChannelInstantPaymentNotificationStatus.NotNotified));
        }
        /// <summary>
        /// Blank or whitespace text returns the date window alone, with no customer narrowing.
        /// </summary>
        public static Specification<AlternateChannelActivationRequest> AlternateChannelActivationRequestFullText(DateTime startDate, DateTime endDate, string text, int customerFilter)
        {
            // The bound compared below is the value returned by AdjustTimeSpan, not the caller's
            // raw endDate.
            endDate = endDate.AdjustTimeSpan();

            // The lambdas capture the variables startDate, endDate and text rather than their
            // values at this point. Any later reassignment would change what the finished
            // expression compares, and every reassignment here happens before the specification is
            // returned.
            Specification<AlternateChannelActivationRequest> specification = new DirectSpecification<AlternateChannelActivationRequest>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            if (!string.IsNullOrWhiteSpace(text))
            {
                // PatIndex returns the 1-based position of the pattern in the column and 0 when it
                // is absent, so each "> 0" test below means the column matched this sanitized
                // text.
                text = text.SanitizePatIndexInput();
                // Any int converts to the enum unchecked, so a value with no case below reaches
                // default and leaves only the date window.
                CustomerFilter filter = (CustomerFilter)customerFilter;
                switch (filter)
                {
                    case CustomerFilter.MemberName:
                        {
                            // In the MemberName branch text that parses to an integer is read as
                            // an account number and matched exactly on AccountNumber. Any other
                            // text is matched against the member's first, last or company name.
                            text = text.ExtactAccountNumber();
                            int serialNumber;
                            // Only the parse sees the punctuation-stripped text; the name branch
                            // matches the unstripped text. int.TryParse also fails beyond int
                            // range, so "12345678901" is searched as a name pattern rather than as
                            // an account number.
                            if (int.TryParse(text.StripPunctuation(), out serialNumber))
                            {
                                // This is an exact integer equality on Customer.AccountNumber,
                                // with no pattern matching.
                                specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(x => x.Customer.AccountNumber == serialNumber);
                            }
                            else
                            {
                                // The three tests are or-ed, so an individual can match on either
                                // name and a non-individual on its Description. The absent side
                                // evaluates to NULL in SQL and simply fails.
                                specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0 || System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0 || System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                            }

                            break;
                        }
                    case CustomerFilter.MemberNumber:
                        {
                            int memberNumber;
                            // If parsing fails, for example because no digits remain or the number
                            // exceeds int range, no member predicate is added. The result is then
                            // the whole date window, not an empty set.
                            if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                            {
                                specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(x => x.Customer.MemberNumber == memberNumber);
                            }

                            break;
                        }
                    case CustomerFilter.PersonalIdentificationNumber:
                        // Each remaining case tests one customer column, or a related record's
                        // column, with the same PatIndex "> 0" rule.
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.PersonalIdentificationNumber) > 0);
                        break;
                    case CustomerFilter.FirstName:
                        // A customer with no Individual record yields NULL here and never matches;
                        // the same holds for NonIndividual and Address in their cases.
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.FirstName) > 0);
                        break;
                    case CustomerFilter.LastName:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.LastName) > 0);
                        break;
                    case CustomerFilter.IdentityCardNumber:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.IdentityCardNumber) > 0);
                        break;
                    case CustomerFilter.CompanyName:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.NonIndividual.Description) > 0);
                        break;
                    case CustomerFilter.CompanyRegistrationNumber:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;
                    case CustomerFilter.PhysicalAddress1:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine1) > 0);
                        break;
                    case CustomerFilter.PhysicalAddress2:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.AddressLine2) > 0);
                        break;
                    case CustomerFilter.PhysicalAddress3:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.Street) > 0);
                        break;
                    case CustomerFilter.PostalAddressCode:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.PostalCode) > 0);
                        break;
                    case CustomerFilter.PostalAddressTown:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.City) > 0);
                        break;
                    case CustomerFilter.EmailAddress:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.Email) > 0);
                        break;
                    // Phone1 searches LandLine and Phone2 searches MobileLine.
                    case CustomerFilter.Phone1:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.LandLine) > 0);
                        break;
                    case CustomerFilter.Phone2:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Address.MobileLine) > 0);
                        break;
                    case CustomerFilter.UserReference1:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Reference1) > 0);
                        break;
                    case CustomerFilter.UserReference2:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Reference2) > 0);
                        break;
                    case CustomerFilter.UserReference3:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Reference3) > 0);
                        break;
                    // Branch, Employer, DutyStation, MembershipClass and ElectoralZone all match
                    // on the related record's Description. Customers lacking that related record
                    // are excluded whenever one of these filters is used with text.
                    case CustomerFilter.Branch:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Branch.Description) > 0);
                        break;
                    case CustomerFilter.HudumaNumber:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Individual.HudumaNumber) > 0);
                        break;
                    case CustomerFilter.Employer:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.Employer.Description) > 0);
                        break;
                    case CustomerFilter.DutyStation:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.DutyStation.Description) > 0);
                        break;
                    case CustomerFilter.MembershipClass:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.MembershipClass.Description) > 0);
                        break;
                    case CustomerFilter.ElectoralZone:
                        specification = specification & new DirectSpecification<AlternateChannelActivationRequest>(c => System.Data.Entity.SqlServer.SqlFunctions.PatIndex(text, c.Customer.ElectoralZone.Description) > 0);
                        break;
                    default: break;
                }
            }
            return specification;
        }
        /// <summary>
        /// Exact match on ConsumerToBusinessPayload.TransID only; unlike the other lookups, channel
        /// type and origin are not checked.
        /// </summary>
        public static ISpecification<AlternateChannelActivationRequest> AlternateChannelActivationRequestWithConsumerToBusinessPayloadTransID(string transID)
        {
            return new DirectSpecification<AlternateChannelActivationRequest>(x => x.ConsumerToBusinessPayload.TransID == transID);
        }
    }
}
