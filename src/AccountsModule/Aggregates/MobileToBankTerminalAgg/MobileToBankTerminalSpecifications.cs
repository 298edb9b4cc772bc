/*
 * Specifications for finding terminals: match all, exact match on business short code, or a search
 * over description, short code and bill reference prefix.
 */
using System;
using System.Linq;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.MobileToBankTerminalAgg
{
    public class MobileToBankTerminalSpecifications
    {
        public static Specification<MobileToBankTerminal> DefaultSpec()
        {
            return new TrueSpecification<MobileToBankTerminal>();
        }
        
        public static ISpecification<MobileToBankTerminal> MobileToBankTerminalWithBusinessShortCode(string businessShortCode)
        {
            // This is equality, not a substring test, so "123" does not match a terminal with
            // short code "1234".
            return new DirectSpecification<MobileToBankTerminal>(x => x.BusinessShortCode == businessShortCode);
        }

        public static Specification<MobileToBankTerminal> MobileToBankTerminalFullText(string text)
        {
            Specification<MobileToBankTerminal> spec;

            spec = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec1 = new DirectSpecification<MobileToBankTerminal>(c => (c.Description.Contains(text)));
                var spec2 = new DirectSpecification<MobileToBankTerminal>(c => (c.BusinessShortCode.Contains(text)));
                var spec3 = new DirectSpecification<MobileToBankTerminal>(c => (c.BillRefNumberPrefix.Contains(text)));

                // A terminal matches when any of the three fields contains the text; "AB" finds a
                // prefix "ABX" even if description and short code lack it.
                spec = spec & (spec1 | spec2 | spec3);
            }

            return spec;
        }
    }
}
