using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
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
