/*
 * Defines a person recorded as an owner of a point-of-sale agency, with name, birth date, identity
 * card details, nationality and address, plus a factory for new owners. The factory copies every
 * argument onto a new instance, then generates the identity through the Entity base and stamps the
 * creation time with the local DateTime.Now.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyOwnerAgg
{
    public class PointOfSaleAgencyOwner : Entity
    {
        #region Attributes

        public Guid PointOfSaleAgencyId { get; set; }
        /// <summary>
        /// The private setter means the link to the agency is made through PointOfSaleAgencyId
        /// only.
        /// </summary>
        public virtual PointOfSaleAgency PointOfSaleAgency { get; private set; }

        /// <summary>
        /// Salutation, IdentityCardType and Nationality are stored as bare byte codes; nothing here
        /// checks them, so any value from 0 to 255 is kept as given.
        /// </summary>
        public byte Salutation { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Designation { get; set; }
        /// <summary>
        /// Nullable, so an owner can be saved with no known birth date.
        /// </summary>
        public DateTime? BirthDate { get; set; }

        public byte IdentityCardType { get; set; }
        public string IdentityCardNumber { get; set; }
        public string IdentityCardSerialNumber { get; set; }

        public byte Nationality { get; set; }

        public virtual Address Address { get; set; }

        #endregion
    }

    public static class PointOfSaleAgencyOwnerFactory
    {

        public static PointOfSaleAgencyOwner CreatePointOfSaleAgencyOwner(Guid pointOfSaleAgencyId, byte salutation, string firstName, string lastName, string designation, DateTime? birthDate, byte identityCardType,
                                                                            string identityCardNumber,
                                                                            string identityCardSerialNumber,
                                                                            byte nationality, Address address)
        {
            var pointOfSaleAgencyOwner = new PointOfSaleAgencyOwner()
            {
                PointOfSaleAgencyId = pointOfSaleAgencyId,
                Salutation = salutation,
                FirstName = firstName,
                LastName = lastName,
                Designation = designation,
                BirthDate = birthDate,
                IdentityCardType = identityCardType,
                IdentityCardNumber = identityCardNumber,
                IdentityCardSerialNumber = identityCardSerialNumber,
                Nationality = nationality,
                Address = address
            };

            pointOfSaleAgencyOwner.GenerateNewIdentity();
            pointOfSaleAgencyOwner.CreatedDate = DateTime.Now;

            return pointOfSaleAgencyOwner;
        }
    }
}
