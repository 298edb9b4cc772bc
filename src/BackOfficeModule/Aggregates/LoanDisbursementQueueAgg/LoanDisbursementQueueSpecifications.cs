/*
 * Builds query specifications for the loan disbursement queue. DefaultSpec accepts every entry,
 * and LoanDisbursementQueueFullText narrows that by description.
 * LoanDisbursementQueueWithDateRangeAndFullText starts from a creation-date window. When search
 * text is given, it adds one test picked by a LoanCaseFilter code, reaching through the queued
 * loan case to its customer, branch, product, purpose or disbursement mode. Most text filters use
 * SqlFunctions.PatIndex, so they work only when Entity Framework translates the spec to SQL
 * Server, not when it is run in memory.
 */
#region

using System;
using System.Data.Entity.SqlServer;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementQueueAgg
{
    public static class LoanDisbursementQueueSpecifications
    {
        /// <summary>
        /// The accept-all base that LoanDisbursementQueueFullText builds on.
        /// </summary>
        public static Specification<LoanDisbursementQueue> DefaultSpec()
        {
            Specification<LoanDisbursementQueue> specification = new TrueSpecification<LoanDisbursementQueue>();

            //No default option seen here

            return specification;
        }

        public static Specification<LoanDisbursementQueue> LoanDisbursementQueueFullText(string text)
        {
            var specification = DefaultSpec();

            // Null or whitespace text returns the accept-all spec unchanged, so every queue entry
            // matches. This search uses Contains rather than PatIndex, and the text is not passed
            // through SanitizePatIndexInput.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var dataSpec = new DirectSpecification<LoanDisbursementQueue>(
                    c => c.Description.Contains(text));

                specification &= dataSpec;
            }

            return specification;
        }

        /// <summary>
        /// loanCaseFilter is a plain int cast to LoanCaseFilter. A value that matches no case adds
        /// nothing, leaving the date range as the only test. Both date bounds are applied even when
        /// text is empty.
        /// </summary>
        public static Specification<LoanDisbursementQueue> LoanDisbursementQueueWithDateRangeAndFullText(
            DateTime startDate, DateTime endDate,
            string text, int loanCaseFilter)
        {
            // endDate goes through UberUtil.AdjustTimeSpan before the range is built, and the
            // lambda below reads this adjusted value; startDate is used as passed.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            // Both bounds are inclusive, so an entry created exactly at startDate or at the
            // adjusted endDate is kept. If startDate is later than the adjusted endDate, no entry
            // can match.
            Specification<LoanDisbursementQueue> specification =
                new DirectSpecification<LoanDisbursementQueue>(
                    x => x.CreatedDate >= startDate && x.CreatedDate <= endDate);

            // With null or whitespace text the filter code is ignored, so a code given without
            // text does not narrow the result.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is sanitised once, before the switch. Both the numeric parses and every
                // PatIndex pattern below use the sanitised value, which the lambdas capture.
                text = text.SanitizePatIndexInput();

                // At most one case runs per call, and there is no default branch.
                switch ((LoanCaseFilter) loanCaseFilter)
                {
                    case LoanCaseFilter.MemberNumberEqual:
                        int customerMemberNumber;

                        // If the punctuation-stripped text does not parse as an int (for example
                        // 3000000000, which exceeds int.MaxValue), no member-number test is added
                        // and the result is filtered by date only.
                        if (int.TryParse(text.StripPunctuation(), out customerMemberNumber))
                        {
                            specification &= new DirectSpecification<LoanDisbursementQueue>(
                                x => x.LoanCase.Customer.MemberNumber == customerMemberNumber);
                        }

                        break;
                    case LoanCaseFilter.AccountNumberEqual:
                        int customerAccountNumber;

                        // Same rule as the member number: text that cannot be parsed drops the
                        // account-number test instead of matching nothing.
                        if (int.TryParse(text.StripPunctuation(), out customerAccountNumber))
                        {
                            specification &= new DirectSpecification<LoanDisbursementQueue>(
                                x => x.LoanCase.Customer.AccountNumber == customerAccountNumber);
                        }

                        break;
                    case LoanCaseFilter.PersonalIdentificationNumberLike:

                        // PatIndex returns the 1-based position of the first match of the pattern
                        // in the column, or 0 when there is none, so > 0 keeps entries whose value
                        // contains the pattern. A NULL column gives NULL, which fails the test.
                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.PersonalIdentificationNumber) > 0);

                        break;
                    case LoanCaseFilter.FirstNameLike:

                        // FirstName, LastName and IdentityCardNumber are reached through
                        // Customer.Individual. Customers without that part have no value here and
                        // drop out.
                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Individual.FirstName) > 0);

                        break;
                    case LoanCaseFilter.LastNameLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Individual.LastName) > 0);

                        break;
                    case LoanCaseFilter.IdentityCardNumberLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Individual.IdentityCardNumber) > 0);

                        break;

                    case LoanCaseFilter.OrganizationNameLike:

                        // Organization names are matched on NonIndividual.Description, so only
                        // customers with a NonIndividual part can match.
                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.NonIndividual.Description) > 0);

                        break;
                    case LoanCaseFilter.RegistrationNumberLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.NonIndividual.RegistrationNumber) > 0);

                        break;
                    case LoanCaseFilter.AddressLine1Like:

                        // Each address field (AddressLine1, AddressLine2, Street, PostalCode,
                        // City, Email, LandLine, MobileLine) has its own filter code and is never
                        // searched together with the others.
                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Address.AddressLine1) > 0);

                        break;
                    case LoanCaseFilter.AddressLine2Like:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Address.AddressLine2) > 0);

                        break;
                    case LoanCaseFilter.StreetLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Address.Street) > 0);

                        break;
                    case LoanCaseFilter.PostalCodeLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Address.PostalCode) > 0);

                        break;
                    case LoanCaseFilter.CityLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Address.City) > 0);

                        break;
                    case LoanCaseFilter.EmailAddressLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Address.Email) > 0);

                        break;
                    case LoanCaseFilter.LandPhoneLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Address.LandLine) > 0);

                        break;
                    case LoanCaseFilter.MobilePhoneLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Address.MobileLine) > 0);

                        break;
                    case LoanCaseFilter.Reference1Like:

                        // Reference1, Reference2 and Reference3 are matched one per filter code,
                        // never all three at once.
                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Reference1) > 0);

                        break;
                    case LoanCaseFilter.Reference2Like:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Reference2) > 0);

                        break;
                    case LoanCaseFilter.Reference3Like:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Customer.Reference3) > 0);

                        break;
                    case LoanCaseFilter.BranchNameLike:

                        // This case filters on the loan case's branch, not on anything of the
                        // customer.
                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Branch.Description) > 0);

                        break;
                    // SerialNumberLike is the only numeric filter with a fallback for text that
                    // does not parse.
                    case LoanCaseFilter.SerialNumberLike:
                        int serialNumber;

                        // Text that parses, such as 42, becomes the exact test SerialNumber == 42.
                        // Text that does not parse is matched as a pattern against
                        // DocumentReferenceNumber, the same test DocumentReferenceNumberLike
                        // applies.
                        if (int.TryParse(text.StripPunctuation(), out serialNumber))
                        {
                            specification &= new DirectSpecification<LoanDisbursementQueue>(
                                x => x.LoanCase.SerialNumber == serialNumber);
                        }
                        else
                        {
                            specification &= new DirectSpecification<LoanDisbursementQueue>(
                                c => SqlFunctions.PatIndex(text, c.LoanCase.DocumentReferenceNumber) > 0);
                        }

                        break;
                    case LoanCaseFilter.DocumentReferenceNumberLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.DocumentReferenceNumber) > 0);

                        break;
                    case LoanCaseFilter.ProductNameLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.LoanProduct.Description) > 0);

                        break;
                    case LoanCaseFilter.PurposeNameLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.LoanPurpose.Description) > 0);

                        break;
                    // The enum member is spelled DisbursmentModeNameLike and must be used as
                    // written. It matches the description of the loan case's disbursement mode.
                    case LoanCaseFilter.DisbursmentModeNameLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.LoanDisbursementMode.Description) > 0);

                        break;
                    // ProductNumberLike tests LoanCase.Reference, not a field on LoanProduct.
                    case LoanCaseFilter.ProductNumberLike:

                        specification &= new DirectSpecification<LoanDisbursementQueue>(
                            c => SqlFunctions.PatIndex(text, c.LoanCase.Reference) > 0);

                        break;
                }
            }

            // When text is empty or the filter code matches no case, this is the date-range spec
            // alone.
            return specification;
        }
    }
}
