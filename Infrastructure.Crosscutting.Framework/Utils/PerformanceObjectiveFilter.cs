/*
 * Twenty-one selectors numbered implicitly 0 to 20 in declaration order: ByAccountNumber is 0,
 * ByCustomerZipCode is 1, the ByMember fields take 2 to 19 and ByObjective is 20. Adding or moving
 * members renumbers those after them.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum PerformanceObjectiveFilter
    {
        ByAccountNumber,
        ByCustomerZipCode,
        ByMemberEmailAddress,
        ByMemberFirstName,
        ByMemberHealthInsuranceFundNumber,
        ByMemberIdentityCardNumber,
        ByMemberLandline,
        ByMemberLastName,
        ByMemberMailingAddressLine1,
        ByMemberMailingAddressLine2,
        ByMemberMailingCity,
        ByMemberMailingStreet,
        ByMemberMobileLine,
        ByMemberNumber,
        ByMemberPersonalFileNumber,
        ByMemberPersonalIdentificationNumber,
        ByMemberReference1,
        ByMemberReference2,
        ByMemberReference3,
        ByMemberSocialSecurityFundNumber,
        ByObjective
    }
}
