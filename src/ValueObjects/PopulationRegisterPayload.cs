/*
 * Carries one population register record as a value: a status code, ID and serial numbers, gender,
 * three name parts, optional birth, death, issue and expiry dates, and the input, test value and
 * percentage of a Levenshtein match. Everything is assigned once by the public constructor and
 * exposed through private setters.
 */
using Domain.Seedwork;
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class PopulationRegisterPayload : ValueObject< PopulationRegisterPayload>
    {

        public byte Status { get; private set; }

        public string IDNumber { get; private set; }

        public string SerialNumber { get; private set; }

        public string Gender { get; private set; }

        public string FirstName { get; private set; }

        public string OtherName { get; private set; }

        public string Surname { get; private set; }

        public DateTime? DateOfBirth { get; private set; }

        public DateTime? DateOfDeath { get; private set; }

        public DateTime? DateOfIssue { get; private set; }

        public DateTime? DateOfExpiry { get; private set; }

        public string LevenshteinScoreInputValue { get; private set; }
        public string LevenshteinScoreTestValue { get; private set; }
        public double? LevenshteinScorePercentage { get; private set; }


        public PopulationRegisterPayload(
            int status,
            string idNumber,
            string serialNumber,
            string gender,
            string firstName,
            string otherName,
            string surname,
            DateTime? dateOfBirth,
            DateTime? dateOfDeath,
            DateTime? dateOfIssue,
            DateTime? dateOfExpiry,
            string levenshteinScoreInputValue,
            string levenshteinScoreTestValue,
            double? levenshteinScorePercentage
        )
        {
            // The int status is narrowed to a byte, and in the default unchecked context values
            // outside 0 to 255 wrap, so 257 is stored as 1.
            Status = (byte)status;
            IDNumber = idNumber;
            SerialNumber = serialNumber;
            Gender = gender;
            FirstName = firstName;
            OtherName = otherName;
            Surname = surname;
            // The four dates are nullable and copied unchanged, so a null argument stays null.
            DateOfBirth = dateOfBirth;
            DateOfDeath = dateOfDeath;
            DateOfIssue = dateOfIssue;
            DateOfExpiry = dateOfExpiry;
            // The Levenshtein fields are stored as given, and nothing here computes the percentage
            // from the two strings or checks it against them.
            LevenshteinScoreInputValue = levenshteinScoreInputValue;
            LevenshteinScoreTestValue = levenshteinScoreTestValue;
            LevenshteinScorePercentage = levenshteinScorePercentage;
        }
        private PopulationRegisterPayload() { }
    }
}
