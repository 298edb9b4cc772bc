/*
 * Creates a new branch with a generated identity, description, address and local-time CreatedDate,
 * leaving Code at 0 and OverrideAccountNumberFormatting false.
 */
using System;

namespace Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg
{
    using Seedwork;
    using Infrastructure.Crosscutting.Framework.Utils;
    using Domain.MainBoundedContext.ValueObjects;

    public static class BranchFactory
    {
        public static Branch CreateBranch(Guid? numberingSeriesId, Guid? companyId, String description, Address address)
        {
            var branch = new Branch {Description = description };
            branch.GenerateNewIdentity();
            // Both optional ids map null and Guid.Empty to null, so the empty Guid is never stored
            // as a link. Any other Guid is kept as given.
            branch.NumberingSeriesId = numberingSeriesId.HasValue ? numberingSeriesId.Value == Guid.Empty ? default(Guid?) : numberingSeriesId.Value : default(Guid?);
            branch.CompanyId = companyId.HasValue ? companyId.Value == Guid.Empty ? default(Guid?) : companyId.Value : default(Guid?); 
            branch.Address = address;
            branch.CreatedDate = DateTime.Now;
            return branch;
        }
    }
}
