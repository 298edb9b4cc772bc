using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.BankLinkageAgg
{
    /// <summary>
    /// A bank account (number, bank name and bank branch name) linked to a branch by BranchId.
    /// Bankers' cheque books are issued against it and searched by its branch and those fields.
    /// </summary>
    public class BankLinkage : Entity
    {
        public Guid BranchId { get; set; }
        public string BankAccountNumber { get; set; }
        public string BankName { get; set; }
        public string BankBranchName { get; set; }
    }
}
