/*
 * Builds query specifications for mobile-to-bank collections: a match-all, exact matches on code
 * or customer account, and a text search whose target column is chosen by a numeric filter. The
 * text predicates call SqlFunctions.PatIndex, which Entity Framework translates to SQL Server
 * PATINDEX. For that reason they work only inside a database query, not against objects in memory.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.SqlServer;
using System.Linq.Expressions;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankCollectionAgg
{
    public static class MobileToBankCollectionSpecifications
    {
        public static Specification<MobileToBankCollection> DefaultSpec()
        {
            return new TrueSpecification<MobileToBankCollection>();
        }

        public static Specification<MobileToBankCollection> MobileToBankCollectionWithCode(int code)
        {
            // Starts from a match-all and ANDs the code test onto it. Only the code comparison
            // affects which rows are returned.
            Specification<MobileToBankCollection> spec = new TrueSpecification<MobileToBankCollection>();
            var spec1 = new DirectSpecification<MobileToBankCollection>(c => c.Code == code);
            spec &= spec1;
            return spec;
        }

        public static Specification<MobileToBankCollection> MobileToBankCollectionWithCustomerAccountId(Guid customerAccountId)
        {
            return new DirectSpecification<MobileToBankCollection>(x => x.CustomerAccountId == customerAccountId);
        }

        /// <summary>
        /// Text search. The filter integer is cast to MobileToBankCollectionFilter, and a value
        /// with no matching case adds nothing, so the search then matches every collection.
        /// </summary>
        public static Specification<MobileToBankCollection> MobileToBankCollectionFullText(string text, int mobileToBankCollectionFilter)
        {
            Specification<MobileToBankCollection> spec = DefaultSpec();

            // Null, empty or whitespace text skips all filtering, and the match-all spec is
            // returned.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The sanitized text is the pattern every branch captures. PATINDEX returns the
                // 1-based position of the first match, or 0 when there is none; this is why each
                // test checks for a result greater than 0.
                text = text.SanitizePatIndexInput();

                switch ((MobileToBankCollectionFilter)mobileToBankCollectionFilter)
                {
                    case MobileToBankCollectionFilter.Description:

                        // Searches the collection's own Description. A row whose Description is
                        // null never matches, because PATINDEX on null yields null.
                        spec &= new DirectSpecification<MobileToBankCollection>(c => SqlFunctions.PatIndex(text, c.Description) > 0);

                        break;

                    case MobileToBankCollectionFilter.Reference:

                        spec &= new DirectSpecification<MobileToBankCollection>(c => SqlFunctions.PatIndex(text, c.Reference) > 0);

                        break;

                    case MobileToBankCollectionFilter.FirstName:

                        // Navigates through the customer account to the customer's individual
                        // record. Collections whose customer has no first name there do not match.
                        spec &= new DirectSpecification<MobileToBankCollection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.FirstName) > 0);

                        break;

                    case MobileToBankCollectionFilter.LastName:

                        spec &= new DirectSpecification<MobileToBankCollection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Individual.LastName) > 0);

                        break;

                    case MobileToBankCollectionFilter.Addressee:

                        // Addressee searches the non-individual record's Description instead of a
                        // person's name.
                        spec &= new DirectSpecification<MobileToBankCollection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.NonIndividual.Description) > 0);

                        break;

                    case MobileToBankCollectionFilter.Reference1:

                        spec &= new DirectSpecification<MobileToBankCollection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference1) > 0);

                        break;

                    case MobileToBankCollectionFilter.Reference2:

                        spec &= new DirectSpecification<MobileToBankCollection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference2) > 0);

                        break;

                    case MobileToBankCollectionFilter.Reference3:

                        spec &= new DirectSpecification<MobileToBankCollection>(c => SqlFunctions.PatIndex(text, c.CustomerAccount.Customer.Reference3) > 0);

                        break;
                }
            }

            return spec;
        }
    }
}
