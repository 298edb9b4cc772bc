/*
 * Twenty selectors numbered implicitly 0 to 19 in declaration order, from AddressLine1 to Street;
 * adding or moving a member renumbers the members after it.
 */
namespace Infrastructure.Crosscutting.Framework.Utils
{
    public enum DebitCardRegisterFilter
    {
        AddressLine1,
        AddressLine2,
        CardNumber,
        City,
        Email,
        FirstName,
        IdentityCardNumber,
        LandLine,
        LastName,
        MobileLine,
        Name,
        Number,
        Other,
        PersonalIdentificationNumber,
        PostalCode,
        Reference1,
        Reference2,
        Reference3,
        RegistrationNumber,
        Street
    }
}
