/*
 * Builds query specifications over banker's cheque books: a match-all default, a match on bank
 * linkage, and a combined branch and free-text filter. The full-text filter starts from the
 * match-all spec and ANDs on two parts, each added only when its input is present: an OR of branch
 * conditions and an OR of text conditions. With neither input it matches every book.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.Seedwork.Specification;
using System.Data.Entity.SqlServer;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.BankersChequeBookAgg
{
    public static class BankersChequeBookSpecifications
    {
        public static Specification<BankersChequeBook> DefaultSpec()
        {
            Specification<BankersChequeBook> specification = new TrueSpecification<BankersChequeBook>();
            return specification;
        }
        public static ISpecification<BankersChequeBook> BankersChequeBookWithBankLinkageId(Guid bankLinkageId)
        {
            // The result is an exact equality on the foreign key, so it matches only books of that
            // one linkage.
            ISpecification<BankersChequeBook> procedurePostingRegimeSpecs =
            new DirectSpecification<BankersChequeBook>(x => x.BankLinkageId == bankLinkageId);
            return procedurePostingRegimeSpecs;
        }
        public static Specification<BankersChequeBook> BankersChequeBookFullText(string text, params Guid[] branchIds)
        {
            var specification = BankersChequeBookSpecifications.DefaultSpec();
            List<Specification<BankersChequeBook>> branchSpecs = new List<Specification<BankersChequeBook>>();

            if (branchIds != null)
            {
                // Each branch id becomes its own equality spec on the linked BankLinkage's
                // BranchId. The lambda captures the delegate's own parameter, so each spec keeps
                // its own id.
                Array.ForEach<Guid>(branchIds, delegate (Guid branchId)
                {
                    branchSpecs.Add(new DirectSpecification<BankersChequeBook>(x => x.BankLinkage.BranchId == branchId));
                });
                if (branchSpecs.Any())
                {
                    // Seeds the chain with the first spec and ORs in the rest. For example, ids A,
                    // B and C give BranchId == A | BranchId == B | BranchId == C. An empty array
                    // adds no branch condition at all, the same as null.
                    Specification<BankersChequeBook> branchSpec = branchSpecs[0];
                    for (int i = 1; i < branchSpecs.Count; i++)
                    {
                        branchSpec |= branchSpecs[i];
                    }
                    specification &= branchSpec;
                }
            }

            if (!String.IsNullOrWhiteSpace(text))
            {
                text = text.SanitizePatIndexInput();
                // SQL Server PATINDEX returns the 1-based position of the pattern, or 0 when it is
                // absent, so > 0 keeps rows where it is found. A NULL column yields NULL and fails
                // that branch.
                ISpecification<BankersChequeBook> textSpec0 = new DirectSpecification<BankersChequeBook>(c =>
                    SqlFunctions.PatIndex(text, c.BankLinkage.BankAccountNumber) > 0);
                ISpecification<BankersChequeBook> textSpec1 = new DirectSpecification<BankersChequeBook>(c =>
                    SqlFunctions.PatIndex(text, c.BankLinkage.BankName) > 0);
                ISpecification<BankersChequeBook> textSpec2 = new DirectSpecification<BankersChequeBook>(c =>
                    SqlFunctions.PatIndex(text, c.BankLinkage.BankBranchName) > 0);
                ISpecification<BankersChequeBook> textSpec3 = new DirectSpecification<BankersChequeBook>(c =>
                    SqlFunctions.PatIndex(text, c.Remarks) > 0);
                // A book passes the text test if any one of the four columns matches, e.g. text
                // found only in Remarks is enough.
                specification &= (Specification<BankersChequeBook>)textSpec0 | (Specification<BankersChequeBook>)textSpec1 | (Specification<BankersChequeBook>)textSpec2 | (Specification<BankersChequeBook>)textSpec3;
            }

            return specification;
        }
    }
}
