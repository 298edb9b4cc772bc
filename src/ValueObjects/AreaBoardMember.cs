/*
 * Holds an area board member's identity card number, name, personal file number and optional
 * signature date, all set once through the public constructor.
 */
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class AreaBoardMember : ValueObject< AreaBoardMember>
    {
        public string IdentityCardNumber { get; private set; }
        public string Name { get; private set; }
        public string PersonalFileNumber { get; private set; }
        public DateTime? SignatureDate { get; private set; }

        private AreaBoardMember() { }

        public AreaBoardMember(string identityCardNumber, string name, string tscNumber, DateTime? signatureDate)
        {
            IdentityCardNumber = identityCardNumber;
            Name = name;
            // The tscNumber argument is the value that gets stored as PersonalFileNumber.
            PersonalFileNumber = tscNumber;
            SignatureDate = signatureDate;
        }
    }
}
