/*
 * Builds specifications that find item registers by item type and free text, or by exact code.
 */
using System;
using Domain.Seedwork.Specification;
using Domain.MainBoundedContext.ValueObjects;
using Infrastructure.Crosscutting.Framework.Extensions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.ItemRegisterAgg
{
    public static class ItemRegisterSpecifications
    {
        public static Specification<ItemRegister> DefaultSpec()
        {
            return new TrueSpecification<ItemRegister>();
        }

        public static Specification<ItemRegister> ItemRegisterFullText(int itemType, string text)
        {
            // The item type filter always applies, so blank text returns every item of that type;
            // otherwise the text must appear in the Description or the Code.
            Specification<ItemRegister> specification = new DirectSpecification<ItemRegister>(x => x.ItemType == itemType);

            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<ItemRegister> specificationDescription = new DirectSpecification<ItemRegister>(c =>c.Description.Contains(text));
                DirectSpecification<ItemRegister> specificationCode = new DirectSpecification<ItemRegister>(c => c.Code.Contains(text));

                specification &=  (specificationDescription | specificationCode);
            }
             return specification;
        }

        public static ISpecification<ItemRegister> ItemRegisterWithCode(string code)
        {
            // Uses string Equals, an exact match, unlike the Contains matching of
            // ItemRegisterFullText.
            return new DirectSpecification<ItemRegister>(x => x.Code.Equals(code));
        }
    }
}
