/*
 * Nineteen selectors numbered 0 to 18 in declaration order, Citizenship first and Surname last;
 * reordering members changes the later numbers.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum PopulationRegisterFilter
    {
        Citizenship,
        Clan,
        EthnicGroup,
        Family,
        FirstName,
        Gender,
        IDNumber,
        IDNumberSerialNumber,
        IdentityNumber,
        IdentityNumberSerialNumber,
        Occupation,
        OtherName,
        Pin,
        PlaceOfBirth,
        PlaceOfDeath,
        PlaceOfLive,
        RegOffice,
        Remarks,
        Surname
    }
}
