/*
 * Builds query predicates over emolument batch entries that the repository runs as SQL, using SQL
 * Server functions from Entity Framework's SqlFunctions. Entries can be selected by batch, or by
 * batch and status with an optional customer search whose field is chosen by a CustomerFilter
 * value. They can also be selected by batch and customer, or as queue candidates. Queue candidates
 * are entries no more than a given number of days old whose entry status, batch status and, for
 * the autowire set, account status and flags hold fixed values.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Data.Entity.SqlServer;


namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentBatchEntryAgg
{
    public static class EmolumentBatchEntrySpecifications
    {
        public static Specification<EmolumentBatchEntry> DefaultSpec()
        {
            return new TrueSpecification<EmolumentBatchEntry>();
        }

        public static Specification<EmolumentBatchEntry> EmolumentBatchEntryWithEmolumentBatchId(System.Guid emolumentBatchId)
        {
            // Matches every entry of the batch, whatever its status.
            Specification<EmolumentBatchEntry> specification = new DirectSpecification<EmolumentBatchEntry>(c => c.EmolumentBatchId == emolumentBatchId);
            return specification;
        }

        public static Specification<EmolumentBatchEntry> EmolumentBatchEntryWithEmolumentBatchId(System.Guid emolumentBatchId, int status, string text, int customerFilter)
        {
            // Batch id and status are always required; the text search below can only narrow this
            // further.
            Specification<EmolumentBatchEntry> specification = new DirectSpecification<EmolumentBatchEntry>(c => c.EmolumentBatchId == emolumentBatchId && c.Status == status);

            // Empty or whitespace-only text adds no customer condition, so the whole batch at that
            // status is returned.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // Every case below uses this sanitized text as the PATINDEX pattern, including the
                // fallbacks in the member and account number cases.
                text = text.SanitizePatIndexInput();

                // The int is cast to CustomerFilter without a range check; a value that no case
                // handles leaves the spec as batch and status only.
                switch ((CustomerFilter) customerFilter)
                {
                    case CustomerFilter.AllByMemberNumberPrefix:
                        // Numeric matches compare ints, so once digits are extracted, "00123" and
                        // "123" both become 123.
                        int memberNumber = 0;
                        // If the extracted digits parse as an int, the match is an exact
                        // MemberNumber comparison and the break leaves the switch; when parsing
                        // fails, the search falls through to a pattern match on Reference2.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out memberNumber))
                        {
                            // The member number is read from the customer behind the entry's
                            // account, so that member matches on every one of their accounts in
                            // the batch.
                            specification = specification
                                            &
                                            new DirectSpecification<EmolumentBatchEntry>(x => x.CustomerAccount.Customer.MemberNumber == memberNumber);
                            break;
                        }

                        // PATINDEX returns the starting position of the first match of the pattern
                        // in the column, or 0 when there is none, so > 0 means a match; a NULL
                        // column yields NULL and the row is left out.
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;

                    case CustomerFilter.AllByAccountNumberPrefix:
                        // Unlike the member case, text is replaced by ExtactAccountNumber first,
                        // so the fallback below searches with that result rather than the original
                        // text.
                        text = text.ExtactAccountNumber();
                        int accountNumber = 0;

                        // An int parse gives an exact AccountNumber match and skips the fallback.
                        if (int.TryParse(text.StripPunctuation().ExtractNumbers(), out accountNumber))
                        {
                            specification = specification
                                            &
                                            new DirectSpecification<EmolumentBatchEntry>(x => x.CustomerAccount.Customer.AccountNumber == accountNumber);
                            break;
                        }

                        // This fallback searches Reference1 with the extracted account text,
                        // whereas the member case falls back to Reference2.
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;

                    // The remaining cases each AND one PATINDEX test of the same text against a
                    // single customer, individual, non-individual, address or lookup description
                    // column.
                    case CustomerFilter.AllByPersonalIdentificationNumber:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    // A customer with no linked Individual row cannot match here, since the joined
                    // column is NULL or the join drops the row; the NonIndividual cases behave the
                    // same way.
                    case CustomerFilter.AllByIndividualFirstName:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);
                        break;

                    case CustomerFilter.AllByIndividualLastName:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);
                        break;

                    case CustomerFilter.AllByIndividualIdentityCardNumber:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case CustomerFilter.AllByNonIndividualDescription:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);
                        break;

                    case CustomerFilter.AllByNonIndividualRegistrationNumber:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case CustomerFilter.AllByAddressLine1:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine1) > 0);
                        break;

                    case CustomerFilter.AllByAddressLine2:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.AddressLine2) > 0);
                        break;

                    case CustomerFilter.AllByAddressStreet:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Street) > 0);
                        break;

                    case CustomerFilter.AllByAddressPostalCode:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.PostalCode) > 0);
                        break;

                    case CustomerFilter.AllByAddressCity:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.City) > 0);
                        break;

                    case CustomerFilter.AllByAddressEmail:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.Email) > 0);
                        break;

                    case CustomerFilter.AllByAddressLandLine:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.LandLine) > 0);
                        break;

                    case CustomerFilter.AllByAddressMobileLine:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Address.MobileLine) > 0);
                        break;

                    case CustomerFilter.AllByPersonalFileNumber:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.PersonalFileNumber) > 0);
                        break;

                    // Reference1 and Reference2 are also reached by the number fallbacks above,
                    // but here the text is used directly and no numeric match is tried.
                    case CustomerFilter.AllByReference1:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);
                        break;

                    case CustomerFilter.AllByReference2:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);
                        break;

                    case CustomerFilter.AllByReference3:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);
                        break;

                    // This filters on the customer's own branch description, reached through
                    // CustomerAccount.Customer, not on the batch's branch.
                    case CustomerFilter.AllByBranchDescription:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Branch.Description) > 0);
                        break;

                    case CustomerFilter.AllByIndividualHudumaNumber:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.HudumaNumber) > 0);
                        break;

                    case CustomerFilter.AllByEmployerDescription:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Employer.Description) > 0);
                        break;

                    case CustomerFilter.AllByDutyStationDescription:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.DutyStation.Description) > 0);
                        break;

                    case CustomerFilter.AllByMemberClassDescription:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.MembershipClass.Description) > 0);
                        break;

                    // This is the last case in the switch; a new CustomerFilter value needs its
                    // own case here, or it adds no text filter at all.
                    case CustomerFilter.AllByElectoralZoneDescription:
                        specification = specification
                                        &
                                        new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.ElectoralZone.Description) > 0);
                        break;
                }
            }

            return specification;
        }

        public static Specification<EmolumentBatchEntry> EmolumentBatchEntryWithEmolumentBatchIdAndCustomerId(System.Guid emolumentBatchId, System.Guid customerId)
        {
            // Filters through CustomerAccount.CustomerId, so every entry of that customer in the
            // batch matches, across all of the customer's accounts.
            Specification<EmolumentBatchEntry> specification = new DirectSpecification<EmolumentBatchEntry>(c => c.EmolumentBatchId == emolumentBatchId && c.CustomerAccount.CustomerId == customerId);
            return specification;
        }

        /// <summary>
        /// A daysCap of 0 keeps only entries created on the server's current calendar day; a
        /// negative cap matches none dated in the past.
        /// </summary>
        public static Specification<EmolumentBatchEntry> QueableEmolumentBatchEntries(int daysCap)
        {
            // DATEDIFF with DD counts day boundaries crossed between CreatedDate and the server's
            // GETDATE(), not elapsed 24-hour spans. With daysCap 3, an entry made at 23:59 three
            // calendar days ago counts as 3 and is in, while one made at 00:01 four days back
            // counts as 4 and is out. The entry's Status must be 1 and its batch's Status must be
            // 2.
            Specification<EmolumentBatchEntry> specification = new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap && c.Status == 1 && c.EmolumentBatch.Status == 2);
            return specification;
        }

        public static Specification<EmolumentBatchEntry> AutowireQueableEmolumentBatchEntries(int daysCap)
        {
            // Uses the same day-boundary window as the queue spec above but requires entry Status
            // 2, IsThirdPartyNotified false, batch Status 2, the customer account's Status 0 and
            // Autowire true; all of these must hold.
            Specification<EmolumentBatchEntry> specification = new DirectSpecification<EmolumentBatchEntry>(c => SqlFunctions.DateDiff("DD", c.CreatedDate, SqlFunctions.GetDate()) <= daysCap && c.Status == 2 && !c.IsThirdPartyNotified && c.EmolumentBatch.Status == 2 && c.CustomerAccount.Status == 0 && c.Autowire);
            return specification;
        }
    }
}
