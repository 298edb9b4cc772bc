/*
 * Query specifications for loan disbursement modes: an accept-all default, a text search on the
 * description, the current default mode, and a filter by savings product.
 */
#region

using Domain.Seedwork.Specification;

#endregion

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanDisbursementModeAgg
{
    public static class LoanDisbursementModeSpecifications
    {
        public static Specification<LoanDisbursementMode> DefaultSpec()
        {
            Specification<LoanDisbursementMode> specification = new TrueSpecification<LoanDisbursementMode>();

            //No default option seen here

            return specification;
        }

        public static Specification<LoanDisbursementMode> LoanDisbursementModeFullText(string text)
        {
            var specification = DefaultSpec();

            // Null, empty or whitespace text leaves the accept-all spec, so every mode matches.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var dataSpec = new DirectSpecification<LoanDisbursementMode>(
                    c => c.Description.Contains(text));

                // The description test is joined onto the TrueSpecification through the &
                // operator.
                specification &= dataSpec;
            }

            return specification;
        }

        public static Specification<LoanDisbursementMode> DefaultLoanDisbursementMode()
        {
            // A mode marked default but locked is left out; it is found again only after UnLock.
            return new DirectSpecification<LoanDisbursementMode>(x => x.IsLocked == false && x.IsDefault);
        }

        public static Specification<LoanDisbursementMode> LoanDisbursementModeWithSavingsProductId(
            System.Guid savingsProductId)
        {
            // Modes with a null SavingsProductId never match.
            return new DirectSpecification<LoanDisbursementMode>(x => x.SavingsProductId == savingsProductId);
        }
    }
}
