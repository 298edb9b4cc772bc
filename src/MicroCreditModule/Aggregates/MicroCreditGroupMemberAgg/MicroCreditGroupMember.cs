/*
 * Defines one member of a micro-credit group: a required link to its group, an optional link to an
 * existing customer, and personal, identity-card, address and image details for members entered
 * directly. Most coded fields are stored as bytes, and each image is held both as a nullable id
 * and as a navigation property.
 */
using System;
using Domain.Seedwork;

using Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditGroupAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
namespace Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditGroupMemberAgg
{
    /// <summary>
    /// MicroCreditGroupMember Aggregate root
    /// </summary>
    public class MicroCreditGroupMember : Entity
    {
        /// <summary>
        /// The foreign key is public to set, while the paired navigation property has a private
        /// setter, so only this class, or code that populates it by reflection, assigns the loaded
        /// group.
        /// </summary>
        public Guid MicroCreditGroupId { get; set; }
        public virtual MicroCreditGroup MicroCreditGroup { get; private set; }

        public byte MemberType { get; set; }

        /// <summary>
        /// Nullable so that a member need not be linked to a customer; the factory leaves it null
        /// for members entered as new customers.
        /// </summary>
        public Guid? CustomerId { get; set; }
        public virtual Customer Customer { get; private set; }

        /// <summary>
        /// These byte fields hold codes narrowed from int by the factory; values above 255 do not
        /// survive that cast intact.
        /// </summary>
        public byte Salutation { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Family { get; set; }
        public string Clan { get; set; }
        public string EthnicGroup { get; set; }
        public byte Nationality { get; set; }
        public byte IdentityCardType { get; set; }
        public string IdentityCardNumber { get; set; }
        public string IdentityCardSerialNumber { get; set; }
        public byte Gender { get; set; }
        public byte Relationship { get; set; }
        public virtual Address Address { get; set; }

        public byte Designation { get; set; }
        public short LoanCycle { get; set; }
        public string Remarks { get; set; }

        /// <summary>
        /// All four ids are nullable, so any of the passport, signature or card images may be
        /// absent.
        /// </summary>
        public Guid? PassportImageId { get; set; }
        public Guid? SignatureImageId { get; set; }
        public Guid? IdentityCardFrontSideImageId { get; set; }
        public Guid? IdentityCardBackSideImageId { get; set; }
        public virtual Image Passport { get; set; }
        public virtual Image Signature { get; set; }
        public virtual Image IdentityCardFrontSide { get; set; }
        public virtual Image IdentityCardBackSide { get; set; }
    }
}
