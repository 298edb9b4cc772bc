/*
 * Checks how cost-center specifications compose. Select compiles a specification's expression and
 * filters a fixed array of three cost centers, returning descriptions in array order. The tests
 * expect & and && to intersect, | and || to union, and the fluent Or/And chain to follow the same
 * rules. Blank text is expected to add no filter.
 */
using System.Linq;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CostCenterAgg;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.Tests
{
    public class SpecificationCompositionTests
    {
        private static readonly CostCenter[] CostCenters =
        {
            CostCenterFactory.CreateCostCenter("Head Office Admin"),
            CostCenterFactory.CreateCostCenter("Branch Admin"),
            CostCenterFactory.CreateCostCenter("Head Office Marketing"),
        };

        private static string[] Select(ISpecification<CostCenter> specification)
        {
            // SatisfiedBy yields an expression tree, and compiling it gives a delegate that LINQ
            // to Objects can run over the array.
            var predicate = specification.SatisfiedBy().Compile();

            return CostCenters.Where(predicate).Select(c => c.Description).ToArray();
        }

        [Fact]
        public void Specifications_combine_with_and_or_and_their_short_circuit_forms()
        {
            var headOffice = CostCenterSpecifications.CostCenterFullText("Head Office");
            var admin = CostCenterSpecifications.CostCenterFullText("Admin");
            var branch = CostCenterSpecifications.CostCenterFullText("Branch");

            Assert.Equal(new[] { "Head Office Admin" }, Select(headOffice & admin));
            Assert.Equal(new[] { "Head Office Admin" }, Select(headOffice && admin));
            // Branch or Head Office matches all three, and adding Head Office drops the branch
            // record, leaving two.
            Assert.Equal(new[] { "Head Office Admin", "Head Office Marketing" }, Select(branch.Or(headOffice).And(headOffice)));
            Assert.Equal(new[] { "Head Office Admin", "Branch Admin", "Head Office Marketing" }, Select(branch | headOffice));
            // The || form unions like |: "Marketing" adds the third record to the branch record.
            Assert.Equal(new[] { "Branch Admin", "Head Office Marketing" }, Select(branch || CostCenterSpecifications.CostCenterFullText("Marketing")));
        }

        [Fact]
        public void Blank_search_text_adds_no_filter()
        {
            // Whitespace-only text matches all three cost centers.
            Assert.Equal(3, Select(CostCenterSpecifications.CostCenterFullText(" ")).Length);
        }
    }
}
