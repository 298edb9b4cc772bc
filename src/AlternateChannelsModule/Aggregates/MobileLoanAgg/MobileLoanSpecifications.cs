/*
 * Builds query predicates for MobileLoan entities: a match-all default, exact matches on code and
 * on loan product id, and a text search. Each method starts from a TrueSpecification or the
 * default and narrows it with &=. The text search may also widen the result with |= so that a
 * numeric code can match.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Domain.Seedwork;
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.MobileLoanAgg;
using Infrastructure.Crosscutting.Framework.Extensions;
using System.Data.Entity.SqlServer;


namespace Domain.MainBoundedContext.AlternateChannelsModule.Aggregates.MobileLoanAgg
{
    public static class MobileLoanSpecifications
    {
        public static Specification<MobileLoan> DefaultSpec()
        {
            Specification<MobileLoan> specification = new TrueSpecification<MobileLoan>();

            return specification;
        }


        /// <summary>
        /// Combining TrueSpecification with the code match gives the same result as the match
        /// alone. The short Code is widened to int for the comparison.
        /// </summary>
        public static Specification<MobileLoan> MobileLoanWithCode(int code)
        {
            Specification<MobileLoan> specification = new TrueSpecification<MobileLoan>();
            Specification<MobileLoan> match = new DirectSpecification<MobileLoan>(c => c.Code == code);
            specification &= match;

            return specification;
        }

        //Search and list a full text search on each mobileloan content
        public static Specification<MobileLoan> MobileLoanFullText(string text)
        {
            // Blank or whitespace-only text returns this match-all default unchanged.
            Specification<MobileLoan> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                Specification<MobileLoan> textSpec = new DirectSpecification<MobileLoan>(c => c.Description.Contains(text));

                specification &= textSpec;

                // A code clause is added only if the text, after StripPunctuation, parses as an
                // int. Plain words add no code clause.
                var strippedOfPuctuation = text.StripPunctuation();
                int code = 0;

                if (int.TryParse(strippedOfPuctuation, out code))
                {
                    Specification<MobileLoan> codeSpec = new DirectSpecification<MobileLoan>(x => x.Code == code);

                    // The code clause is ORed onto the whole expression built so far, giving
                    // (Description contains text) or (Code equals the parsed number). For example,
                    // text "15" matches code 15 even when no description contains "15".
                    specification |= codeSpec;
                }
            }

            return specification;
        }

        /// <summary>
        /// Exact match on the loan product id. The TrueSpecification start has no effect on the
        /// result.
        /// </summary>
        public static Specification<MobileLoan> MobileLoanWithLoanProductId(Guid loanProductId)
        {
            Specification<MobileLoan> specification = new TrueSpecification<MobileLoan>();
            Specification<MobileLoan> match = new DirectSpecification<MobileLoan>(c => c.LoanProductId == loanProductId);
            specification &= match;

            return specification;
        }
    }
}
