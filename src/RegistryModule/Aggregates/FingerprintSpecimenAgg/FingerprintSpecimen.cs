using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintBiometricRegisterAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintSpecimenAgg
{
    /// <summary>
    /// <see cref="FingerprintSpecimen"/> aggregate root
    /// From DDD perspective, it's just a aggregate root, so it should not contain any domain logic
    /// Please add any domain logic to <see cref="FingerprintSpecimen"/> 
    /// </summary>
    public class FingerprintSpecimen : Entity
    {
        #region Constructors

        public FingerprintSpecimen()
        {
        }

        #endregion Constructors

        #region Properties

        public Guid FingerprintBiometricRegisterId { get; set; }
        public virtual FingerprintBiometricRegister FingerprintBiometricRegister { get; private set; }
        /// <summary>
        /// Stored as a byte, so the factory narrows its int argument to fit.
        /// </summary>
        public byte FingerDigit { get; set; }
        public Guid MinutiaeTemplateId { get; set; }
        /// <summary>
        /// Not set by the factory; template format, description, quality and remarks stay at their
        /// defaults until assigned separately.
        /// </summary>
        public byte MinutiaeTemplateFormat { get; set; }
        public string MinutiaeTemplateFormatDesc { get; set; }
        public byte MinutiaeTemplateQuality { get; set; }
        public string Remarks { get; set; }

        #endregion Properties
    }
}
