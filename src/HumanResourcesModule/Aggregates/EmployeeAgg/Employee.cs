using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.EmployeeAgg
{
    /// <summary>
    /// An employee, linked to the customer record that holds the person's details, with branch,
    /// designation and department keys, fund numbers and hire and release dates. Relationship
    /// managers refer to it.
    /// </summary>
    public class Employee : Entity
    {
        public Guid CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }
        public string NationalSocialSecurityFundNumber { get; set; }
        public string NationalHospitalInsuranceFundNumber { get; set; }
        public string Remarks { get; set; }
        public Guid BranchId { get; set; }
        public Guid DesignationId { get; set; }
        public Guid DepartmentId { get; set; }
        /// <summary>
        /// EmployeeTypeId and CostCenterId are optional; the factory stores Guid.Empty as null.
        /// </summary>
        public Guid? EmployeeTypeId { get; set; }
        public Guid? CostCenterId { get; set; }
        public byte BloodGroup { get; set; }
        public DateTime? HireDate { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public double InactivityTimeout { get; set; }
        public byte PrintingMode { get; set; }
        public virtual TimeDuration TimeDuration { get; set; }
        public bool EnforceSystemInitializationLockTime { get; set; }
    }
}
