/*
 * Holds one next-of-kin record attached to an enrollment request. It carries personal and identity
 * details, an Address value object, a nominated percentage, a vital status, and four flags saying
 * which roles the person fills. Coded fields such as Category, Salutation, Gender and Relationship
 * are stored as bytes, and the factory fills them by casting ints.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;
using System.ComponentModel.DataAnnotations;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EnrollmentRequestNextOfKinAgg
{
    public class EnrollmentRequestNextOfKin : Entity
    {
        #region Constructores
        public EnrollmentRequestNextOfKin() { }
        #endregion

        #region Navigation Propierties

        public Guid EnrollmentRequestId { get; set; }
        public virtual EnrollmentRequest EnrollmentRequest { get; private set; }
        #endregion

        #region Primitive Propierties
        /// <summary>
        /// Required on a non-nullable byte or bool only rejects null, which these types can never
        /// be. An unset value of 0 or false therefore still passes DataAnnotations validation.
        /// </summary>
        [Required]
        public byte Category { get; set; }
        [Required]
        public byte Salutation { get; set; }
        [Required]
        [StringLength(50)]
        public string FirstName { get; set; }
        [Required]
        [StringLength(50)]
        public string LastName { get; set; }
        public DateTime? BirthDate { get; set; }
        public byte EducationLevel { get; set; }
        [Required]
        public byte IdentityCardType { get; set; }
        [Required]
        [StringLength(15)]
        public string IdentityCardNumber { get; set; }
        [StringLength(15)]
        public string IdentityCardSerialNumber { get; set; }
        [Required]
        public byte Gender { get; set; }
        [Required]
        public byte Relationship { get; set; }
        public virtual Address Address { get; set; }
        [Required]
        public double NominatedPercentage { get; set; }
        [Required]
        public byte VitalStatus { get; set; }
        public DateTime? VitalStatusDate { get; set; }
        public string Remarks { get; set; }
        [Required]
        public bool IsNextOfKin { get; set; }
        [Required]
        public bool IsNominee { get; set; }
        [Required]
        public bool IsBenevolentSpouse { get; set; }
        [Required]
        public bool IsBenevolentChild { get; set; }
        #endregion
    }
}
