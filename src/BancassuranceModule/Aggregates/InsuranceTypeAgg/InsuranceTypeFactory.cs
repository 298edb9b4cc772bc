/*
 * Creates an InsuranceType with a fresh identity, the given description and CreatedDate set to
 * local time from DateTime.Now; the description is not validated.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceTypeAgg
{
    public static class InsuranceTypeFactory
    {
        public static InsuranceType CreateInsuranceType(string description)
        {
            InsuranceType item = new InsuranceType();
            item.GenerateNewIdentity();

            item.Description = description;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
