#region Using Directives

using System;
using Domain.MainBoundedContext.ValueObjects;

#endregion
 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientNextOfKinAgg { 
    /// <summary>
    /// There is only one used Factory. The initial Factory Methods. You can use
    /// either DomainService (from Seedwork), Factory class or Extension class as your infrastructure
    /// to hold your factories. You as a developer can decide which one to use.
    /// I just want to give you different alternatives.
    /// </summary>
    public static class MorguePatientNextOfKinFactory {
        /// <summary>
        /// Builds a new next of kin with a fresh identity. Each int code is narrowed to a byte
        /// without a check, so values above 255 wrap.
        /// </summary>
        public static MorguePatientNextOfKin CreateMorguePatientNextOfKin(Guid morguePatientId, int salutation, string firstName, 
            string lastName, int identityCardType, string identityCardNumber, int gender, int relationship, 
            Address address, string remarks, bool isPrimary) {
            var morgueToPatientNextOfKin = new MorguePatientNextOfKin();
            morgueToPatientNextOfKin.GenerateNewIdentity();

            morgueToPatientNextOfKin.MorguePatientId = morguePatientId;
            morgueToPatientNextOfKin.FirstName = firstName;
            morgueToPatientNextOfKin.LastName = lastName;
            morgueToPatientNextOfKin.IdentityCardType = (byte)identityCardType;
            morgueToPatientNextOfKin.IdentityCardNumber = identityCardNumber;
              
            morgueToPatientNextOfKin.Salutation = (byte)salutation;
            morgueToPatientNextOfKin.Gender = (byte) gender;
            morgueToPatientNextOfKin.Relationship = (byte) relationship;
            // The same Address instance is assigned, not a copy, so later changes to that object
            // show up on this record.
            morgueToPatientNextOfKin.Address = address;
            morgueToPatientNextOfKin.Remarks = remarks;
            // Setting this does not clear the flag on other next of kin of the same deceased.
            morgueToPatientNextOfKin.IsPrimary = isPrimary;

            morgueToPatientNextOfKin.CreatedDate = DateTime.Now;

            return morgueToPatientNextOfKin;
        }
    }
}
