/*
 * Temporary employee record that places a person in a branch, designation and department by id. It
 * keeps the person's individual and address details, identification numbers, byte-coded blood
 * group and employment status, optional hire and release dates, and optional links to four images.
 * The organisational links use a public id with a privately settable navigation property.
 * Individual, Address and the images are publicly settable objects. IsLocked can only change
 * through Lock and UnLock.
 */
using System;
using System.Security.Cryptography;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DepartmentAgg;
using Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DesignationAgg;
using Domain.Seedwork;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.TemporaryEmployeeAgg
{
    public class TemporaryEmployee : Entity
    {
        public Guid BranchId { get; set; }
        public virtual Branch Branch { get; private set; }

        public Guid DesignationId { get; set; }
        public virtual Designation Designation { get; private set; }

        public Guid DepartmentId { get; set; }
        public virtual Department Department { get; private set; }

        /// <summary>
        /// Individual and Address have no id property and are assigned as whole objects, unlike the
        /// branch, designation and department links.
        /// </summary>
        public virtual Individual Individual { get; set; }

        public virtual Address Address { get; set; }

        public string PersonalIdentificationNumber { get; set; }
        public string NationalSocialSecurityFundNumber { get; set; }
        public string NationalHospitalInsuranceFundNumber { get; set; }

        public byte BloodGroup { get; set; }
        public byte EmploymentStatus { get; set; }

        /// <summary>
        /// Both dates are nullable, and nothing here requires a release date to follow the hire
        /// date.
        /// </summary>
        public DateTime? HireDate { get; set; }
        public DateTime? ReleaseDate { get; set; }

        public string Remarks { get; set; }

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Each image has both an id and a navigation property, both publicly settable, and nothing
        /// in this class keeps the pair in step.
        /// </summary>
        public Guid? PassportImageId { get; set; }
        public Guid? SignatureImageId { get; set; }
        public Guid? IdentityCardFrontSideImageId { get; set; }
        public Guid? IdentityCardBackSideImageId { get; set; }

        public virtual Image Passport { get; set; }
        public virtual Image Signature { get; set; }
        public virtual Image IdentityCardFrontSide { get; set; }
        public virtual Image IdentityCardBackSide { get; set; }

        /// <summary>
        /// Calling Lock or UnLock when the flag already has the target value changes nothing, so
        /// repeated calls are harmless.
        /// </summary>
        public void Lock()
        {
            if (!IsLocked) { IsLocked = true; }
        }

        public void UnLock()
        {
            if (IsLocked) { IsLocked = false; }
        }
    }
}
