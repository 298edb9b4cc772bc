/*
 * Creates a FingerprintAcquisitionHistory with a new identity. It copies the register key and
 * acquisition details, turns an empty branch key into null and casts the int codes to bytes.
 * Application and environment context comes from the parameters, and each null one is replaced by
 * the matching ServiceHeader value; ApplicationDisplayName has no such fallback. CreatedDate is
 * stamped with local time.
 */
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintBiometricRegisterAgg;
using Infrastructure.Crosscutting.Framework.Utils;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintAcquisitionHistoryAgg
{
    public static class FingerprintAcquisitionHistoryFactory
    {
        /// <summary>
        /// Creates a new FingerprintAcquisitionHistory instance from the provided data.
        /// </summary>
        public static FingerprintAcquisitionHistory CreateFingerprintAcquisitionHistory(
            Guid fingerprintBiometricRegisterId,
            Guid? branchId,
            int fingerDigit,
            int acquisitionEvent,
            string deviceName,
            int templateFormat,
            string templateFormatDesc,
            int templateQuality,
            int authenticationScore,
            int qualityThreshold,
            string remarks,
            string applicationDisplayName,
            string applicationUserName,
            string environmentUserName,
            string environmentMachineName,
            string environmentDomainName,
            string environmentOSVersion,
            string environmentMACAddress,
            string environmentMotherboardSerialNumber,
            string environmentProcessorId,
            string environmentIPAddress,
            ServiceHeader serviceHeader)
        {
            var item = new FingerprintAcquisitionHistory();
            item.GenerateNewIdentity();
            item.FingerprintBiometricRegisterId = fingerprintBiometricRegisterId;
            // Null and Guid.Empty both become null, so an unknown branch is stored as no branch.
            item.BranchId = branchId != null && branchId != Guid.Empty ? branchId : (Guid?)null;
            // Unchecked casts keep only the low byte: a templateQuality of 300, for example, is
            // stored as 44.
            item.FingerDigit = (byte)fingerDigit;
            item.AcquisitionEvent = (byte)acquisitionEvent;
            item.DeviceName = deviceName;
            item.DeviceName = deviceName;
            item.TemplateFormat = (byte)templateFormat;
            item.TemplateFormatDesc = templateFormatDesc;
            item.TemplateQuality = (byte)templateQuality;
            // Score and threshold are stored as full ints, without casts or range checks.
            item.AuthenticationScore = authenticationScore;
            item.QualityThreshold = qualityThreshold;
            item.Remarks = remarks;
            item.ApplicationDisplayName = applicationDisplayName;
            // The ?? operator replaces only null: an empty string is kept as it is, and the
            // ServiceHeader value is then ignored.
            item.ApplicationUserName = applicationUserName ?? serviceHeader.ApplicationUserName;
            // The right side of ?? is read only when the left side is null. So serviceHeader is
            // touched only if one of these nine context parameters is null, and when all nine are
            // supplied it may itself be null.
            item.EnvironmentUserName = environmentUserName ?? serviceHeader.EnvironmentUserName;
            item.EnvironmentMachineName = environmentMachineName ?? serviceHeader.EnvironmentMachineName;
            item.EnvironmentDomainName = environmentDomainName ?? serviceHeader.EnvironmentDomainName;
            item.EnvironmentOSVersion = environmentOSVersion ?? serviceHeader.EnvironmentOSVersion;
            item.EnvironmentMACAddress = environmentMACAddress ?? serviceHeader.EnvironmentMACAddress;
            item.EnvironmentMotherboardSerialNumber = environmentMotherboardSerialNumber ?? serviceHeader.EnvironmentMotherboardSerialNumber;
            item.EnvironmentProcessorId = environmentProcessorId ?? serviceHeader.EnvironmentProcessorId;
            item.EnvironmentIPAddress = environmentIPAddress ?? serviceHeader.EnvironmentIPAddress;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
