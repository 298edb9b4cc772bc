/*
 * Creates a PayrollNumberType with a new identity, the given description and account type, and
 * CreatedDate from DateTime.Now. IsDefault and IsLocked start false, because their private setters
 * give the factory no way to set them.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PayrollNumberTypeAgg
{
    public static class PayrollNumberTypeFactory
    {
		/// <summary>
		/// Factory method for PayrollNumberType.
		/// </summary>
		public static PayrollNumberType CreatePayrollNumberType(string description, CustomerAccountType customerAccountType)
		{
			PayrollNumberType payrollNumberType = new PayrollNumberType();
			payrollNumberType.GenerateNewIdentity();
			payrollNumberType.Description = description;
			payrollNumberType.CustomerAccountType = customerAccountType;
			payrollNumberType.CreatedDate = DateTime.Now;
			return payrollNumberType;
		}
    }
}
