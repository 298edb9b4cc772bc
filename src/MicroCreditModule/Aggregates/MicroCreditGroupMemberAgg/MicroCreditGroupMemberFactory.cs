/*
 * Creates a MicroCreditGroupMember with a new identity and fills it according to its member type.
 * An existing customer is recorded only by its customer id. A new customer gets the personal and
 * identity-card fields copied in. Designation, loan cycle, address and remarks are set for every
 * member, and each integer code is narrowed to the entity's byte or short field.
 */
using System;
using Infrastructure.Crosscutting.Framework.Utils;

using Domain.MainBoundedContext.ValueObjects;
namespace Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditGroupMemberAgg
{
    /// <summary>
    /// MicroCreditGroupMember Factory
    /// </summary>
    public static class MicroCreditGroupMemberFactory
    {
        /// <summary>
        /// Create a new Microcredit  Group Member.
        /// </summary>
        /// <returns></returns>
        public static MicroCreditGroupMember CreateMicroCreditGroupMember(
            Guid microCreditGroupId,
            int memberType,
            Guid? customerId,
            int salutation,
            string firstName,
            string lastName,
            string family,
            string clan,
            string ethnicGroup,
            int nationality,
            int identityCardType,
            string identityCardNumber,
            string identityCardSerialNumber,
            int gender,
            int relationship,
            Address address,
            int designation,
            int loanCycle,
            string remarks
            )
        {
            MicroCreditGroupMember microCreditGroupMember = new MicroCreditGroupMember();
            microCreditGroupMember.GenerateNewIdentity();
            microCreditGroupMember.MicroCreditGroupId = microCreditGroupId;
            // The switch below reads the narrowed byte, so a type value above 255 wraps before it
            // is matched.
            microCreditGroupMember.MemberType = (byte)memberType;

            // A member type matching neither case sets no customer id and no personal fields,
            // leaving them at their defaults.
            switch ((MicroCreditGroupMemberType)microCreditGroupMember.MemberType)
            {
                case MicroCreditGroupMemberType.ExistingCustomer:
                    // Guid.Empty is turned into null, so an empty id is stored as "no customer"
                    // rather than as a link to a missing row.
                    microCreditGroupMember.CustomerId = (customerId == null || customerId == Guid.Empty) ? null : customerId;
                    break;
                case MicroCreditGroupMemberType.NewCustomer:
                    // None of these fields are set for existing customers, so those members keep
                    // default names and codes and rely on the linked customer.
                    microCreditGroupMember.Salutation = (byte)salutation;
                    microCreditGroupMember.FirstName = firstName;
                    microCreditGroupMember.LastName = lastName;
                    microCreditGroupMember.Family = family;
                    microCreditGroupMember.Clan = clan;
                    microCreditGroupMember.EthnicGroup = ethnicGroup;
                    microCreditGroupMember.Nationality = (byte)nationality;
                    microCreditGroupMember.IdentityCardType = (byte)identityCardType;
                    microCreditGroupMember.IdentityCardNumber = identityCardNumber;
                    microCreditGroupMember.IdentityCardSerialNumber = identityCardSerialNumber;
                    microCreditGroupMember.Gender = (byte)gender;
                    microCreditGroupMember.Relationship = (byte)relationship;
                    break;
            }
            microCreditGroupMember.Designation = (byte)designation;
            // In the default unchecked context a loan cycle of 70000 would wrap to 4464 when cast
            // to short.
            microCreditGroupMember.LoanCycle = (short)loanCycle;
            microCreditGroupMember.Address = address;
            microCreditGroupMember.Remarks = remarks;
            // Local clock time, not UTC, is recorded.
            microCreditGroupMember.CreatedDate = DateTime.Now;

            return microCreditGroupMember;
        }
    }
}
