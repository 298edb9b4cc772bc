using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// A person's first and last name, identity card number and Huduma number, held by customers,
    /// enrollment requests, insurance clients, morgue patients, temporary employees and vehicle
    /// crew.
    /// </summary>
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
