/*
 * Captures one activation request as a value: where it came from, its transaction code, the
 * requester's identity number, names and year of birth, plus the input, test value and percentage
 * of a Levenshtein match. Every value is set once by the public constructor and kept behind
 * private setters.
 */
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class ActivationRequestPayload : ValueObject< ActivationRequestPayload>
    {
        public byte Origin { get; private set; }
        public Guid? OriginIdentifier { get; private set; }

        public string TransactionCode { get; private set; }
        public string IdentityNumber { get; private set; }
        public string FirstName { get; private set; }
        public string MiddleName { get; private set; }
        public string LastName { get; private set; }
        public string YearOfBirth { get; private set; }

        public string LevenshteinScoreInputValue { get; private set; }
        public string LevenshteinScoreTestValue { get; private set; }
        public double? LevenshteinScorePercentage { get; private set; }

        public ActivationRequestPayload(
            int origin,
            Guid? originIdentifier,
            string transactionCode,
            string identityNumber,
            string firstName,
            string middleName,
            string lastName,
            string yearOfBirth,
            string levenshteinScoreInputValue,
            string levenshteinScoreTestValue,
            double? levenshteinScorePercentage
        )
        {
            // The int origin is narrowed to a byte, and in the default unchecked context anything
            // outside 0 to 255 keeps only its low 8 bits, so 256 is stored as 0.
            Origin = (byte)origin;
            // An empty Guid is stored as null, so a missing identifier reads as null rather than
            // as Guid.Empty.
            OriginIdentifier = 
                (( originIdentifier != null && originIdentifier != Guid.Empty ) ? originIdentifier : default(Guid?));

            TransactionCode = transactionCode;
            IdentityNumber = identityNumber;
            FirstName = firstName;
            MiddleName = middleName;
            LastName = lastName;
            YearOfBirth = yearOfBirth;
            LevenshteinScoreInputValue = levenshteinScoreInputValue;
            LevenshteinScoreTestValue = levenshteinScoreTestValue;
            LevenshteinScorePercentage = levenshteinScorePercentage;
        }
        private ActivationRequestPayload() { }
    }
}
