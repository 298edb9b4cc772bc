/*
 * Builds query specifications for bank branches: a match-all default, and a filter for unlocked
 * branches of one bank. That filter is optionally narrowed by a search text, which is read either
 * as a branch code or as part of the description.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BankBranchAgg
{
    using Seedwork.Specification;
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;
    using Infrastructure.Crosscutting.Framework.Extensions;
    public static class BankBranchSpecifications
    {
        public static Specification<BankBranch> DefaultSpec()
        {
            Specification<BankBranch> spec = new TrueSpecification<BankBranch>();
            return spec;
        }
        public static ISpecification<BankBranch> BankBranchWithBankId(Guid bankId, string text)
        {
            Specification<BankBranch> spec = new DirectSpecification<BankBranch>(x => x.BankId == bankId && !x.IsLocked);

            if (!string.IsNullOrWhiteSpace(text))
            {
                int number = 0;
                // If the punctuation-stripped text parses as an int, say 42, only Code 42 matches;
                // a number outside Int16 range parses but matches no code. Otherwise the original,
                // unstripped text is searched for in Description.
                if (int.TryParse(text.StripPunctuation(),out number))
                {
                    var numberSpec = new DirectSpecification<BankBranch>(c => c.Code == number);
                    spec &= numberSpec;
                }
                else
                {
                    var descriptionSpec = new DirectSpecification<BankBranch>(c => c.Description.Contains(text));
                    spec &= descriptionSpec;
                }
            }
            return spec;
        }
    }
}
