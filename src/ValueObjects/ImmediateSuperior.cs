/*
 * Holds an immediate superior's identity card number, name and optional signature date, assigned
 * once by the public constructor, while the private parameterless constructor keeps outside
 * callers from building an empty instance.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class ImmediateSuperior : ValueObject< ImmediateSuperior>
    {
        public string IdentityCardNumber { get; private set; }
        public string Name { get; private set; }
        public DateTime? SignatureDate { get; private set; }

        private ImmediateSuperior() { }

        public ImmediateSuperior(string identityCardNumber, string name, DateTime? signatureDate)
        {
            IdentityCardNumber = identityCardNumber;
            Name = name;
            SignatureDate = signatureDate;
        }
    }
}
