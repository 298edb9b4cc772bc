/*
 * Creates a morgue patient from a bed id, an individual, an address, notes, and the death and
 * registration dates and times. It then assigns a new identity and a local-time CreatedDate. The
 * parameter order puts both dates before both times. SerialNumber, RecordStatus, IsLocked and the
 * release fields are not set and keep their defaults of 0, 0, false and null.
 */
using System;

using Domain.MainBoundedContext.ValueObjects;
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg
{
    public static class MorguePatientFactory
    {
        public static MorguePatient CreateMorguePatient(Guid bedId, Individual individual, Address address, 
            string additionalNotes, string propertyNotes, DateTime deathDate, DateTime registrationDate, TimeSpan deathTime, TimeSpan registrationTime)
        {
            var morguePatient = new MorguePatient()
            {
                BedId = bedId,
                Individual = individual,
                Address = address,
                AdditionalNotes = additionalNotes,
                PropertyNotes = propertyNotes,
                DeathDate = deathDate,
                DeathTime = deathTime,
                RegistrationDate = registrationDate,
                RegistrationTime = registrationTime,
            };
            morguePatient.GenerateNewIdentity();
            morguePatient.CreatedDate = System.DateTime.Now;
            return morguePatient;
        }
    }
}
