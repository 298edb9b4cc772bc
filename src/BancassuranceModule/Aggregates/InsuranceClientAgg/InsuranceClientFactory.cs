/*
 * Builds a new InsuranceClient with a fresh identity and copies the given classification, personal
 * details, address, identification number and registration date onto it. CreatedDate comes from
 * the local clock, and every flag not set here keeps its default of false.
 */
using Domain.Seedwork;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.ValueObjects;
using System;

namespace Domain.MainBoundedContext.BancassuranceModule.Aggregates.InsuranceClientAgg
{
    /// <summary>
    /// Factory to instantiate a InsuranceClient new instance.
    /// </summary>
    public static class InsuranceClientFactory
    {

        #region method
        public static InsuranceClient CreateInsuranceClient(byte type, byte category, Guid? customerId, Individual individual, NonIndividual nonIndividual, Address address, string personalIdentificationNumber, DateTime? registrationDate)

        {
            var insuranceClient = new InsuranceClient();

            insuranceClient.GenerateNewIdentity();

            insuranceClient.Type = type;
            insuranceClient.Category = category;
            // An absent id and Guid.Empty both become null, so the client is left unlinked rather
            // than pointing at an empty key; for example, passing Guid.Empty yields CustomerId
            // null.
            insuranceClient.CustomerId = !customerId.HasValue || customerId == Guid.Empty ? (Guid?)null : customerId;
            insuranceClient.Individual = individual;
            insuranceClient.NonIndividual = nonIndividual;
            insuranceClient.Address = address;
            insuranceClient.PersonalIdentificationNumber = personalIdentificationNumber;
            insuranceClient.RegistrationDate = registrationDate;
            // DateTime.Now is the machine's local time, not UTC.
            insuranceClient.CreatedDate = DateTime.Now;

            return insuranceClient;
        }

        #endregion method

    }
}
