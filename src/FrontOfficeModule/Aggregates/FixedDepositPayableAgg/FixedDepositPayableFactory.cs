/*
 * Creates a FixedDepositPayable tied to a fixed deposit and a customer account, with a new
 * identity and the local creation time. The principal and interest offsets each come as a nullable
 * amount plus a separate expression string, and both are stored as given.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositPayableAgg
{
    public static class FixedDepositPayableFactory
    {
        public static FixedDepositPayable CreateFixedDepositPayable(
            Guid fixedDepositId,
            Guid customerAccountId,
            decimal? partialPrincipalOffset,
            decimal? partialInterestOffset,
            string partialPrincipalOffsetMathExpression,
            string partialInterestOffsetMathExpression)

        {
            var fixedDepositPayable = new FixedDepositPayable();
            fixedDepositPayable.GenerateNewIdentity();
            fixedDepositPayable.FixedDepositId = fixedDepositId;
            fixedDepositPayable.CustomerAccountId = customerAccountId;
            // Null offsets are kept as null rather than turned into zero.
            fixedDepositPayable.PartialPrincipalOffset = partialPrincipalOffset;
            fixedDepositPayable.PartialInterestOffset = partialInterestOffset;
            // The expression strings are stored unparsed, and nothing here checks them against the
            // numeric offsets beside them.
            fixedDepositPayable.PartialPrincipalOffsetMathExpression = partialPrincipalOffsetMathExpression;
            fixedDepositPayable.PartialInterestOffsetMathExpression = partialInterestOffsetMathExpression;
            fixedDepositPayable.CreatedDate = DateTime.Now;
            return fixedDepositPayable;
        }
    }
}
