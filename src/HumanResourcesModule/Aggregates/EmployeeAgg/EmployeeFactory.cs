/*
 * Builds a new Employee entity from raw arguments in one call. It copies the keys and details
 * through an object initializer, turns empty optional keys into null and narrows two integer codes
 * to bytes. Only after that does it give the entity a fresh identity and stamp its creation time.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg
{
	public static class EmployeeFactory
   {
		public static Employee CreateEmployee(Guid customerId, Guid branchId, Guid designationId, Guid departmentId, Guid? employeeTypeId, Guid? costCenterId, string nationalSocialSecurityFundNumber, string nationalHospitalInsuranceFundNumber, int bloodGroup, DateTime? hireDate, DateTime? releaseDate, double inactivityTimeout, int printingMode, string remarks, TimeDuration timeDuration, bool enforceSystemInitializationLockTime)
		{
			var employee = new Employee
			{
				CustomerId = customerId,
				BranchId = branchId,
				DesignationId = designationId,
				DepartmentId = departmentId,
				EmployeeTypeId = employeeTypeId == null || employeeTypeId == Guid.Empty ? null : employeeTypeId,
				CostCenterId = costCenterId == null || costCenterId == Guid.Empty ? null : costCenterId,
				NationalSocialSecurityFundNumber = nationalSocialSecurityFundNumber,
				NationalHospitalInsuranceFundNumber = nationalHospitalInsuranceFundNumber,
				BloodGroup = (byte)bloodGroup,
				HireDate = hireDate,
				ReleaseDate = releaseDate,
				InactivityTimeout = inactivityTimeout,
				PrintingMode = (byte)printingMode,
				Remarks = remarks,
				TimeDuration = timeDuration,
				EnforceSystemInitializationLockTime = enforceSystemInitializationLockTime
			};
			employee.GenerateNewIdentity();
			employee.CreatedDate = DateTime.Now;
			return employee;
		}
    }
}
