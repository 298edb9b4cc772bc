using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class Individual : ValueObject<Individual>
    {
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public string IdentityCardNumber { get; private set; }
        public string HudumaNumber { get; private set; }

        /// <summary>
        /// Parameterless constructor for Entity Framework materialization.
        /// </summary>
        private Individual() { }

        public Individual(string firstName, string lastName, string identityCardNumber, string hudumaNumber)
        {
            FirstName = firstName;
            LastName = lastName;
            IdentityCardNumber = identityCardNumber;
            HudumaNumber = hudumaNumber;
        }
    }
}
