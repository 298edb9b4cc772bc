/*
 * Creates a PartnershipMember with a new identity, copies every argument onto its property and
 * stamps CreatedDate with DateTime.Now. The four image Ids and image navigations are not set here,
 * so they start null.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PartnershipMemberAgg
{
    public static class PartnershipMemberFactory
    {
		/// <summary>
		/// Factory method for PartnershipMember. Guid parameters are assumed to be valid Ids.
		/// </summary>
		public static PartnershipMember CreatePartnershipMember(Guid partnershipId , int salutation , string firstName , string lastName , string family , string clan , string ethnicGroup , int nationality , int identityCardType , string identityCardNumber , string identityCardSerialNumber , int gender , int relationship , Address address , string remarks , bool signatory)
		{
			PartnershipMember partnershipMember = new PartnershipMember();
			partnershipMember.GenerateNewIdentity();
			partnershipMember.PartnershipId = partnershipId;
			// The int-to-byte casts run unchecked by default: values above 255 keep only the low
			// byte, e.g. 300 becomes 44 and 256 becomes 0, and negatives wrap, e.g. -1 becomes
			// 255; a checked build would throw OverflowException instead.
			partnershipMember.Salutation = (byte)salutation;
			partnershipMember.FirstName = firstName;
			partnershipMember.LastName = lastName;
			partnershipMember.Family = family;
			partnershipMember.Clan = clan;
			partnershipMember.EthnicGroup = ethnicGroup;
			partnershipMember.Nationality = (byte)nationality;
			partnershipMember.IdentityCardType = (byte)identityCardType;
			partnershipMember.IdentityCardNumber = identityCardNumber;
			partnershipMember.IdentityCardSerialNumber = identityCardSerialNumber;
			partnershipMember.Gender = (byte)gender;
			partnershipMember.Relationship = (byte)relationship;
			partnershipMember.Address = address;
			partnershipMember.Remarks = remarks;
			partnershipMember.Signatory = signatory;
			partnershipMember.CreatedDate = DateTime.Now;
			return partnershipMember;
		}
    }
}
