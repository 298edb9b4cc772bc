/*
 * Logs a single fingerprint acquisition against a biometric register: which finger, what event,
 * the device and template format, the quality and score figures, and the application and machine
 * context it came from. The register key is a required Guid, while the branch key is nullable, so
 * a record may have no branch.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintBiometricRegisterAgg;
using Domain.Seedwork;
using System;
using System.ComponentModel.DataAnnotations;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintAcquisitionHistoryAgg
{
    public class FingerprintAcquisitionHistory:Entity
    {
        #region Constructores
        public FingerprintAcquisitionHistory(){}
        #endregion

        #region Navigation Propierties
        public Guid FingerprintBiometricRegisterId { get; set; }
        public virtual FingerprintBiometricRegister FingerprintBiometricRegister { get; private set; }
                
        public Guid? BranchId { get; set; }
        public virtual Branch Branch { get; private set; }
        #endregion

        #region Primitive Propierties
        /// <summary>
        /// Finger, event, format and quality are byte codes that the factory fills by casting ints,
        /// so each holds 0 to 255.
        /// </summary>
        [Required]
        public byte FingerDigit { get; set; }
        [Required]
        public byte AcquisitionEvent { get; set; }
        [Required]
        [StringLength(50)]
        public string DeviceName { get; set; }
        [Required]
        public byte TemplateFormat { get; set; }
        [Required]
        [StringLength(50)]
        public string TemplateFormatDesc { get; set; }
        [Required]
        public byte TemplateQuality { get; set; }
        /// <summary>
        /// Score and threshold are plain ints kept side by side, and this type does not compare
        /// them.
        /// </summary>
        [Required]
        public int AuthenticationScore { get; set; }
        [Required]
        public int QualityThreshold { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// These context strings carry no length limit. The factory fills most of them from the
        /// ServiceHeader when the caller passes null.
        /// </summary>
        public string ApplicationDisplayName { get; set; }
        public string ApplicationUserName { get; set; }
        public string EnvironmentUserName { get; set; }
        public string EnvironmentMachineName { get; set; }
        public string EnvironmentDomainName { get; set; }
        public string EnvironmentOSVersion { get; set; }
        public string EnvironmentMACAddress { get; set; }
        public string EnvironmentMotherboardSerialNumber { get; set; }
        public string EnvironmentProcessorId { get; set; }
        public string EnvironmentIPAddress { get; set; }
        #endregion
    }
}
