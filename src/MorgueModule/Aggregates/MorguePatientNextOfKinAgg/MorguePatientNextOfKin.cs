#region Using Directives

using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg;
using Domain.MainBoundedContext.ValueObjects;

#endregion

 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientNextOfKinAgg {
    /// <summary>
    /// A next of kin of a deceased. Salutation, identity card type, gender and relationship are
    /// stored as byte codes.
    /// </summary>
    public class MorguePatientNextOfKin : Entity {

        /// <summary>
        /// The morgue patient foreign key property.
        /// </summary>
		public Guid MorguePatientId { get; set; }
		//This is a navigation property
        public virtual MorguePatient MorguePatient { get; private set; }

        /// <summary>
        /// The salutation value.
        /// </summary>
        public byte Salutation { get; set; }

        /// <summary>
        /// The first name of the next of kin.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// The last name of the next of kin.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// The identity card type.
        /// </summary>
        public byte IdentityCardType { get; set; }

        /// <summary>
        /// Gets or sets the identity card number.
        /// </summary>
        public string IdentityCardNumber { get; set; }

        /// <summary>
        /// The gender.
        /// </summary>
        public byte Gender { get; set; }

        /// <summary>
        /// Relationship 
        /// </summary>
        public byte Relationship { get; set; }

        /// <summary>
        /// Address of the next of kin.
        /// </summary>
        public virtual Address Address { get; set; }

        /// <summary>
        /// Remarks regarding the next of kin if any.
        /// </summary>
        public string Remarks { get; set; }

        /// <summary>
        /// Gets a value indicating whether this next of Kin is a primary one.
        /// </summary>
        public bool IsPrimary { get; set; }

        /// <summary>
        /// Nothing here limits how many next of kin for one deceased are marked as primary.
        /// </summary>
        public MorguePatientNextOfKin() { }
    }
}
