/*
 * Builds a new bank branch, gives it an identity through GenerateNewIdentity, links it to bankId
 * and stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BankBranchAgg
{
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;
    using Domain.MainBoundedContext.ValueObjects;

    public static class BankBranchFactory
    {
        public static BankBranch CreateBankBranch(Guid bankId, int code, string description, Address address)
        {
            // The int code is narrowed to Int16, so only -32768 to 32767 survive unchanged; in an
            // unchecked context 40000 becomes -25536.
            var  bankBranch = new BankBranch
            {
                Code = (Int16)code,
                Description = description,
                Address = address
            };
            bankBranch.GenerateNewIdentity();
            bankBranch.BankId = bankId;
            bankBranch.CreatedDate = DateTime.Now;
            return bankBranch;
        }
    }
}
