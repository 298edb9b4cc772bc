/*
 * Holds an area chief's identity card number, name and optional signature date, all set only by
 * the public constructor, which accepts a null date and stores it as is.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class AreaChief : ValueObject<AreaChief>
    {
        public string IdentityCardNumber { get; private set; }
        public string Name { get; private set; }
        public DateTime? SignatureDate { get; private set; }

        private AreaChief() { }
        public AreaChief(string identityCardNumber, string name, DateTime? signatureDate)
        {
            IdentityCardNumber = identityCardNumber;
            Name = name;
            SignatureDate = signatureDate;
        }
    }
}
