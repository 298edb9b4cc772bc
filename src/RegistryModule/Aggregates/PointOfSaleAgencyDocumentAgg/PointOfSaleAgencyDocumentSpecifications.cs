/*
 * Builds query specifications for agency documents: a match-all default, a filter by owning
 * agency, and a free-text search. FullText starts from the match-all spec and, for non-blank text,
 * adds one condition chosen by the numeric filter code, so blank text or an unmatched code leaves
 * every document matching. Apart from the member number case, each condition reaches through the
 * document's agency, and usually its customer, and is written with SqlFunctions.PatIndex so Entity
 * Framework turns it into a SQL PATINDEX call instead of running it in memory.
 */
using Domain.Seedwork.Specification;
using System;
using Infrastructure.Crosscutting.Framework.Utils;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyDocumentAgg
{
    public static class PointOfSaleAgencyDocumentSpecifications
    {
        /// <summary>
        /// Returns the TrueSpecification typed as the concrete Specification class, which lets
        /// FullText combine further conditions onto it with &amp;=.
        /// </summary>
        public static Specification<PointOfSaleAgencyDocument> DefaultSpec()
        {
            Specification<PointOfSaleAgencyDocument> specification = new TrueSpecification<PointOfSaleAgencyDocument>();
            return specification;
        }

        /// <summary>
        /// Keeps documents whose PointOfSaleAgencyId equals the given id.
        /// </summary>
        public static ISpecification<PointOfSaleAgencyDocument> WithCustomerId(Guid pointOfSaleAgencyId)
        {
            return new DirectSpecification<PointOfSaleAgencyDocument>(x => x.PointOfSaleAgencyId == pointOfSaleAgencyId);
        }

        /// <summary>
        /// pointOfSaleAgencyFilter is an int cast to the PointOfSaleAgencyFilter enum; a value with
        /// no matching case adds nothing, so the spec still matches all documents. Only one case
        /// runs per call, so a search targets a single field.
        /// </summary>
        public static Specification<PointOfSaleAgencyDocument> FullText(string text, int pointOfSaleAgencyFilter)
        {
            var spec = DefaultSpec();
            int number;
            // Null, empty or whitespace-only text skips filtering entirely and returns the
            // match-all spec.
            if (!String.IsNullOrWhiteSpace(text))
            {
                // The sanitized text, not the raw input, is what every PatIndex condition below
                // uses as its pattern.
                text = text.SanitizePatIndexInput();

                switch ((PointOfSaleAgencyFilter)pointOfSaleAgencyFilter)
                {
                    case PointOfSaleAgencyFilter.MemberNumber:
                        // The member number comparison is exact and numeric. If the stripped text
                        // does not parse as an int, for instance a value above 2147483647, no
                        // condition is added and the search returns all documents rather than
                        // none.
                        if (int.TryParse(text.StripPunctuation(), out number))
                            spec &= new DirectSpecification<PointOfSaleAgencyDocument>(x => x.PointOfSaleAgency.Customer.MemberNumber == number);
                        break;

                    case PointOfSaleAgencyFilter.PersonalIdentificationNumber:
                        // SQL PATINDEX returns the 1-based start of the first match of the pattern
                        // in the column, or 0 when there is none, so > 0 keeps documents whose
                        // field matches; whether that is a substring or whole-value match depends
                        // on the wildcards carried by the sanitized text. Example: pattern %ab%
                        // against 'xabc' gives 2 and the document is kept.
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.PersonalIdentificationNumber) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Description:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Description) > 0);
                        break;

                    case PointOfSaleAgencyFilter.CommercialActivity:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.CommercialActivity) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Firstname:
                        // Paths through Individual or NonIndividual depend on which kind of
                        // customer the agency has; when the navigated column is NULL, PATINDEX
                        // yields NULL, the comparison is not true and the document is dropped.
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Individual.FirstName) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Lastname:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Individual.LastName) > 0);
                        break;

                    case PointOfSaleAgencyFilter.IdentityCardNumber:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Individual.IdentityCardNumber) > 0);
                        break;

                    case PointOfSaleAgencyFilter.CorporateDescription:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.NonIndividual.Description) > 0);
                        break;

                    case PointOfSaleAgencyFilter.CorporateRegistrationNumber:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.NonIndividual.RegistrationNumber) > 0);
                        break;

                    case PointOfSaleAgencyFilter.AddressLine1:
                        // Address cases search the customer's address, not the Address stored on
                        // the agency itself.
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Address.AddressLine1) > 0);
                        break;

                    case PointOfSaleAgencyFilter.AddressLine2:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Address.AddressLine2) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Street:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Address.Street) > 0);
                        break;

                    case PointOfSaleAgencyFilter.PostalCode:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Address.PostalCode) > 0);
                        break;

                    case PointOfSaleAgencyFilter.City:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Address.City) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Email:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Address.Email) > 0);
                        break;

                    case PointOfSaleAgencyFilter.LandLine:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Address.LandLine) > 0);
                        break;

                    case PointOfSaleAgencyFilter.MobileLine:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Address.MobileLine) > 0);
                        break;

                    case PointOfSaleAgencyFilter.HudumaNumber:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Individual.HudumaNumber) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Reference1:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Reference1) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Reference2:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Reference2) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Reference3:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Reference3) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Branch:
                        // Branch, Employer and DutyStation cases match on the related record's
                        // Description.
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Branch.Description) > 0);
                        break;

                    case PointOfSaleAgencyFilter.Employer:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.Employer.Description) > 0);
                        break;

                    case PointOfSaleAgencyFilter.DutyStation:
                        spec &= new DirectSpecification<PointOfSaleAgencyDocument>(c => SqlFunctions.PatIndex(text, c.PointOfSaleAgency.Customer.DutyStation.Description) > 0);
                        break;
                }
            }
            return spec;
        }
    }
}
