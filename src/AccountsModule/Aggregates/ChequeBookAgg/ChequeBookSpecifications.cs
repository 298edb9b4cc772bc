/*
 * Builds the query filters used to find cheque books, either by customer account or by a free-text
 * search over the cheque book and its customer's details. Each method returns a specification
 * object and runs no query itself. The full-text methods start from a base filter that matches
 * every record, or only records of one type, and then AND it with an OR of many field tests. The
 * text decides which group of fields is searched: text that parses as a whole number gets a short
 * list that includes an exact serial-number match, and any other text gets a longer list of name,
 * address and contact fields.
 */
using System;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ChequeBookAgg
{
    public static class ChequeBookSpecifications
    {
        /// <summary>
        /// Matches every cheque book, so it is the neutral start point that the full-text filter
        /// narrows.
        /// </summary>
        public static Specification<ChequeBook> DefaultSpec()
        {
            return new TrueSpecification<ChequeBook>();
        }

        /// <summary>
        /// Filters on an exact CustomerAccountId match. Guid.Empty is not treated specially here,
        /// so it only matches cheque books whose account id is itself Guid.Empty.
        /// </summary>
        public static ISpecification<ChequeBook> ChequeBookWithCustomerAccountId(Guid customerAccountId)
        {
            return new DirectSpecification<ChequeBook>(x => x.CustomerAccountId == customerAccountId);
        }

        /// <summary>
        /// Searches across all cheque book types. Blank input leaves the filter as the
        /// match-everything default, so callers get every cheque book rather than none.
        /// </summary>
        public static Specification<ChequeBook> ChequeBookFullText(string text)
        {
            // Start from the always-true filter so the search clauses below can be ANDed onto it,
            // and so blank text still yields a usable filter.
            Specification<ChequeBook> specification = ChequeBookSpecifications.DefaultSpec();
            // Null, empty or whitespace-only text skips all search clauses.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var serialNumber = 0;
                // The numeric branch is chosen when the stripped text parses as an Int32. If the
                // stripped text is "007", serialNumber becomes 7 and spec1 tests for serial 7,
                // while the Contains clauses still search the raw text "007". Numbers beyond
                // 2147483647, such as "99999999999", fail to parse and go to the text branch.
                if (Int32.TryParse(StringExtensions.StripPunctuation(text), out serialNumber))
                {
                    // This is the only clause that uses the parsed number, and it needs an exact
                    // serial match, not a substring match.
                    var spec1 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.SerialNumber == serialNumber);

                    // The remaining numeric-branch clauses are substring tests on the unstripped
                    // input, covering identity card, phone, customer references, and the cheque
                    // book's own Reference and Remarks.
                    var spec2 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Individual.IdentityCardNumber.Contains(text));

                    var spec3 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Address.LandLine.Contains(text));

                    var spec4 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Address.MobileLine.Contains(text));

                    var spec5 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Reference1.Contains(text));

                    var spec6 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Reference2.Contains(text));

                    var spec7 =
                    new DirectSpecification<ChequeBook>(
                        c => c.CustomerAccount.Customer.Reference3.Contains(text));

                    var spec8 =
                    new DirectSpecification<ChequeBook>(
                        c => c.Reference.Contains(text));

                    var spec9 =
                    new DirectSpecification<ChequeBook>(
                        c => c.Remarks.Contains(text));

                    // A record matches if any one of the nine clauses holds. ANDing with the
                    // default keeps the always-true base, so the result is just the OR group.
                    specification = specification & (spec1 | spec2 | spec3 | spec4 | spec5 | spec6 | spec7 | spec8 | spec9);
                }
                else
                {
                    // Non-numeric text also searches names, the non-individual description, email
                    // and address parts, in addition to the fields the numeric branch checks. The
                    // serial-number test is not included here.
                    var spec1 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.NonIndividual.Description.Contains(text));

                    var spec2 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Individual.FirstName.Contains(text));

                    var spec3 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Individual.LastName.Contains(text));

                    var spec4 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Individual.IdentityCardNumber.Contains(text));

                    var spec5 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Reference1.Contains(text));

                    var spec6 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Reference2.Contains(text));

                    var spec7 =
                    new DirectSpecification<ChequeBook>(
                        c => c.CustomerAccount.Customer.Reference3.Contains(text));

                    var spec8 =
                    new DirectSpecification<ChequeBook>(
                        c => c.CustomerAccount.Customer.Address.Email.Contains(text));

                    var spec9 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Address.City.Contains(text));

                    var spec10 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Address.PostalCode.Contains(text));

                    var spec11 =
                   new DirectSpecification<ChequeBook>(
                       c => c.CustomerAccount.Customer.Address.AddressLine1.Contains(text));

                    var spec12 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Address.AddressLine2.Contains(text));

                    var spec13 =
                    new DirectSpecification<ChequeBook>(
                        c => c.CustomerAccount.Customer.Address.Street.Contains(text));

                    var spec14 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Address.LandLine.Contains(text));

                    var spec15 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Address.MobileLine.Contains(text));

                    var spec16 =
                    new DirectSpecification<ChequeBook>(
                        c => c.Reference.Contains(text));

                    var spec17 =
                    new DirectSpecification<ChequeBook>(
                        c => c.Remarks.Contains(text));

                    // A record matches if any of the 17 clauses holds.
                    specification = specification & (spec1 | spec2 | spec3 | spec4 | spec5 | spec6 | spec7 | spec8 | spec9 | spec10 |
                                                     spec11 | spec12 | spec13 | spec14 | spec15 | spec16 | spec17);
                }
            }

            // Either the untouched default or the default ANDed with the chosen OR group.
            return specification;
        }

        /// <summary>
        /// Has the same search logic as the single-argument overload, but every result is first
        /// limited to cheque books whose Type equals the given value.
        /// </summary>
        public static Specification<ChequeBook> ChequeBookFullText(string text, int type)
        {
            // The type test is the base instead of the always-true filter, so blank text returns
            // all cheque books of this type rather than every cheque book.
            Specification<ChequeBook> specification = new DirectSpecification<ChequeBook>(x => x.Type == type);
            if (!string.IsNullOrWhiteSpace(text))
            {
                var serialNumber = 0;
                // Uses the same branch choice as the overload above: the Int32 parse of the
                // stripped text picks serial-number search, and anything else picks the wider text
                // search.
                if (Int32.TryParse(StringExtensions.StripPunctuation(text), out serialNumber))
                {
                    var spec1 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.SerialNumber == serialNumber);

                    var spec2 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Individual.IdentityCardNumber.Contains(text));

                    var spec3 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Address.LandLine.Contains(text));

                    var spec4 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Address.MobileLine.Contains(text));

                    var spec5 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Reference1.Contains(text));

                    var spec6 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Reference2.Contains(text));

                    var spec7 =
                    new DirectSpecification<ChequeBook>(
                        c => c.CustomerAccount.Customer.Reference3.Contains(text));

                    var spec8 =
                    new DirectSpecification<ChequeBook>(
                        c => c.Reference.Contains(text));

                    var spec9 =
                    new DirectSpecification<ChequeBook>(
                        c => c.Remarks.Contains(text));

                    // The type filter AND any one of the nine numeric-branch clauses.
                    specification = specification & (spec1 | spec2 | spec3 | spec4 | spec5 | spec6 | spec7 | spec8 | spec9);
                }
                else
                {
                    // The same 17 text clauses as the untyped overload.
                    var spec1 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.NonIndividual.Description.Contains(text));

                    var spec2 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Individual.FirstName.Contains(text));

                    var spec3 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Individual.LastName.Contains(text));

                    var spec4 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Individual.IdentityCardNumber.Contains(text));

                    var spec5 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Reference1.Contains(text));

                    var spec6 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Reference2.Contains(text));

                    var spec7 =
                    new DirectSpecification<ChequeBook>(
                        c => c.CustomerAccount.Customer.Reference3.Contains(text));

                    var spec8 =
                    new DirectSpecification<ChequeBook>(
                        c => c.CustomerAccount.Customer.Address.Email.Contains(text));

                    var spec9 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Address.City.Contains(text));

                    var spec10 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Address.PostalCode.Contains(text));

                    var spec11 =
                   new DirectSpecification<ChequeBook>(
                       c => c.CustomerAccount.Customer.Address.AddressLine1.Contains(text));

                    var spec12 =
                        new DirectSpecification<ChequeBook>(
                            c => c.CustomerAccount.Customer.Address.AddressLine2.Contains(text));

                    var spec13 =
                    new DirectSpecification<ChequeBook>(
                        c => c.CustomerAccount.Customer.Address.Street.Contains(text));

                    var spec14 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Address.LandLine.Contains(text));

                    var spec15 =
                        new DirectSpecification<ChequeBook>(
                            c =>
                            c.CustomerAccount.Customer.Address.MobileLine.Contains(text));

                    var spec16 =
                    new DirectSpecification<ChequeBook>(
                        c => c.Reference.Contains(text));

                    var spec17 =
                    new DirectSpecification<ChequeBook>(
                        c => c.Remarks.Contains(text));

                    // The type filter AND any one of the 17 text clauses.
                    specification = specification & (spec1 | spec2 | spec3 | spec4 | spec5 | spec6 | spec7 | spec8 | spec9 | spec10 |
                                                     spec11 | spec12 | spec13 | spec14 | spec15 | spec16 | spec17);
                }
            }

            return specification;
        }
    }
}
