/*
 * Entity describing one person attached to a partnership customer through PartnershipId, with
 * name, identity-card, address and image data. Coded attributes such as Salutation, Nationality,
 * Gender and Relationship are stored as single bytes, so only values 0 to 255 fit;
 * PartnershipMemberFactory narrows its int arguments into them. Each image has a nullable Guid Id
 * next to its virtual navigation property.
 */
using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PartnershipMemberAgg
{
    public class PartnershipMember : Entity
    {
        #region Properties

        public Guid PartnershipId { get; set; }
		/// <summary>
		/// Partnership is typed as Customer and its setter is private; PartnershipId is the value
		/// that the factory sets and the specifications query.
		/// </summary>
		public virtual Customer Partnership { get; private set; }
		/// <summary>
		/// (Mandatory)
		/// </summary>
		public byte Salutation { get; set; }
        /// <summary>
        /// (Mandatory)
        /// </summary>
        public string FirstName { get; set; }
		/// <summary>
		/// (Mandatory)
		/// </summary>
		public string LastName { get; set; }
		public string Family { get; set; }
		public string Clan { get; set; }
		public string EthnicGroup { get; set; }
		/// <summary>
		/// (Mandatory)
		/// </summary>
		public byte Nationality { get; set; }
		public byte IdentityCardType { get; set; }
		public string IdentityCardNumber { get; set; }
		public string IdentityCardSerialNumber { get; set; }
		/// <summary>
		/// (Mandatory)
		/// </summary>
		public byte Gender { get; set; }
		/// <summary>
		/// (Mandatory)
		/// </summary>
		public byte Relationship { get; set; }
		public virtual Address Address { get; set; }
		public string Remarks { get; set; }
		public bool Signatory { get; set; }
		public Guid? PassportImageId { get; set; }
		public Guid? SignatureImageId { get; set; }
		public Guid? IdentityCardFrontSideImageId { get; set; }
		public Guid? IdentityCardBackSideImageId { get; set; }
		public virtual Image Passport { get; set; }
		public virtual Image Signature { get; set; }
		public virtual Image IdentityCardFrontSide { get; set; }
		public virtual Image IdentityCardBackSide { get; set; }

		#endregion


	}
}
