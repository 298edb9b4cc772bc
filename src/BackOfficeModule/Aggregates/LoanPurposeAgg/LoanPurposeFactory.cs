/*
 * Creates an unsaved LoanPurpose with a new identity and creation time; Depth and IsLocked keep
 * their default values.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.LoanPurposeAgg
{
    public static class LoanPurposeFactory
    {
        public static LoanPurpose CreateLoanPurpose(Guid? parentId, int code, string description, int category)
        {

            var loanPurpose = new LoanPurpose();
            loanPurpose.GenerateNewIdentity();

            // Null and Guid.Empty both give a top-level purpose with no parent.
            loanPurpose.ParentId = (parentId == null || parentId == Guid.Empty) ? null : parentId;
            loanPurpose.Code = code;
            loanPurpose.Description = description;
            // Category is stored as a short, so the int argument is narrowed here.
            loanPurpose.Category = (short)category;
            loanPurpose.CreatedDate = DateTime.Now;
            return loanPurpose;
        }
    }
}
