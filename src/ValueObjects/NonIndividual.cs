using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The name (Description) and registration number of a party that is not a person, held by
    /// customers, enrollment requests and insurance clients. Company name searches read
    /// Description.
    /// </summary>
    public class NonIndividual : ValueObject<NonIndividual>
    {
        public string Description { get; private set; }
        public string RegistrationNumber { get; private set; }

        /// <summary>
        /// Parameterless constructor for Entity Framework materialization.
        /// </summary>
        private NonIndividual() { }

        public NonIndividual(string description, string registrationNumber)
        {
            Description = description;
            RegistrationNumber = registrationNumber;
        }
    }
}
