/*
 * Creates a temporary employee with a new identity and copies every argument into the matching
 * property without validation. Null text, null Individual or Address objects, and any date pair,
 * including a release before hire, are stored as given. The entity starts unlocked with no images
 * linked, since the factory sets neither. The creation time is taken from the local clock.
 */
using System;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DesignationAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TemporaryEmployeeAgg
{
    public static class TemporaryEmployeeFactory
    {
        public static TemporaryEmployee CreateTemporaryEmployee(Guid branchId, Guid designationId, Guid departmentId, Individual individual, Address address,
                                                      string personalIdentificationNumber, string nationalSocialSecurityFundNumber, string nationalHospitalInsuranceFundNumber,
                                                      byte bloodGroup, byte employmentStatus, DateTime? hireDate, DateTime? releaseDate, string remarks)
        {
            var temporaryEmployee = new TemporaryEmployee();
            // The identity is generated before any other field is set, so the returned object
            // always carries its own id even if the caller never saves it.
            temporaryEmployee.GenerateNewIdentity();

            temporaryEmployee.BranchId = branchId;
            temporaryEmployee.DesignationId = designationId;
            temporaryEmployee.DepartmentId = departmentId;
            temporaryEmployee.Individual = individual;
            temporaryEmployee.Address = address;
            temporaryEmployee.PersonalIdentificationNumber = personalIdentificationNumber;
            // These two assignments are written in the reverse order of the parameter list, but
            // each argument still goes to its matching property.
            temporaryEmployee.NationalHospitalInsuranceFundNumber = nationalHospitalInsuranceFundNumber;
            temporaryEmployee.NationalSocialSecurityFundNumber = nationalSocialSecurityFundNumber;
            temporaryEmployee.BloodGroup = bloodGroup;
            temporaryEmployee.EmploymentStatus = employmentStatus;

            temporaryEmployee.HireDate = hireDate;
            temporaryEmployee.ReleaseDate = releaseDate;
            temporaryEmployee.Remarks = remarks;

            // CreatedDate uses local time from DateTime.Now, matching the other factories in this
            // module, rather than UTC.
            temporaryEmployee.CreatedDate = DateTime.Now;

            return temporaryEmployee;
        }
    }
}
