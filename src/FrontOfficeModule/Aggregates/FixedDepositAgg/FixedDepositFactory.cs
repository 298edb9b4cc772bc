/*
 * Builds a new FixedDeposit with a freshly generated identity, copies the caller's values onto it
 * and stamps the local creation time.
 */
using System;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.FixedDepositAgg
{
    public static class FixedDepositFactory
    {
        public static FixedDeposit CreateFixedDeposit(Guid? fixedDepositTypeId,
            Guid branchId, Guid customerAccountId, int category, int maturityAction,
            decimal value, int term, double rate, string remarks, string recruitedBy
            )
        {
            var fixedDeposit = new FixedDeposit();
            fixedDeposit.GenerateNewIdentity();
            // A null id and Guid.Empty both end up as null, so an empty Guid is never stored as a
            // type link.
            fixedDeposit.FixedDepositTypeId = fixedDepositTypeId.HasValue && fixedDepositTypeId != Guid.Empty ? fixedDepositTypeId : null;
            fixedDeposit.BranchId = branchId;
            fixedDeposit.CustomerAccountId = customerAccountId;
            // The int codes are narrowed to byte. In the default unchecked context, values above
            // 255 wrap; for example, 257 becomes 1.
            fixedDeposit.Category = (byte)category;
            fixedDeposit.MaturityAction = (byte)maturityAction;
            fixedDeposit.Value = value;
            fixedDeposit.Term = term;
            fixedDeposit.Rate = rate;
            fixedDeposit.Remarks = remarks;
            fixedDeposit.RecruitedBy = recruitedBy;
            fixedDeposit.CreatedDate = DateTime.Now;
            return fixedDeposit;
        }
    }
}
