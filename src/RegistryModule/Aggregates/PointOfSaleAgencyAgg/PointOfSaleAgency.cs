/*
 * Defines a point-of-sale agency record tied to a customer and two customer accounts, plus a
 * factory that builds a new one. The factory copies every argument onto a fresh instance, then
 * asks the Entity base to generate its identity and stamps the creation time, so callers get an
 * object ready to persist without setting any of these themselves.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyAgg
{
    public class PointOfSaleAgency : Entity
    {

        #region Attributes

        public Guid CustomerId { get; set; }
        /// <summary>
        /// Navigation properties have private setters, so outside code links the agency to its
        /// customer and accounts only through the three Guid id properties.
        /// </summary>
        public virtual Customer Customer { get; private set; }
        public Guid FloatCustomerAccountId { get; set; }
        public virtual CustomerAccount FloatCustomerAccount { get; private set; }
        public Guid CommissionCustomerAccountId { get; set; }
        public virtual CustomerAccount CommissionCustomerAccount { get; private set; }

        public string Description { get; set; }
        public string CommercialActivity { get; set; }
        public DateTime? RegistrationDate { get; set; }
        public virtual Address Address { get; set; }
        
        public string PersonalIdentificationNumber { get; set; }

        #endregion
    }



    public static class PointOfSaleAgencyFactory
    {
        public static PointOfSaleAgency CreatePointOfSaleAgency(Guid customerId,  Guid floatCustomerAccountId, Guid commissionCustomerAccountId, string description, string commercialActivity,   DateTime? registrationDate, Address address,   string personalIdentificationNumber)
        {
            // No argument is validated here; empty Guids or null strings are stored as given.
            var pointOfSaleAgency = new PointOfSaleAgency()
            {
                CustomerId = customerId,   
                FloatCustomerAccountId = floatCustomerAccountId,
                CommissionCustomerAccountId = commissionCustomerAccountId,
                Description = description,
                CommercialActivity = commercialActivity,
                RegistrationDate = registrationDate,
                Address = address,                 
                PersonalIdentificationNumber = personalIdentificationNumber
            };

            pointOfSaleAgency.GenerateNewIdentity();
            // CreatedDate takes DateTime.Now, the local clock of the running machine, not UTC.
            pointOfSaleAgency.CreatedDate = DateTime.Now;

            return pointOfSaleAgency;
        }
    }
}
