/*
 * Offers a match-all specification, and a filter that selects every acquisition history record for
 * one fingerprint biometric register.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintAcquisitionHistoryAgg
{
    public static class FingerprintAcquisitionHistorySpecifications
    {
        public static Specification<FingerprintAcquisitionHistory> DefaultSpec()
        {
            Specification<FingerprintAcquisitionHistory> specification = new TrueSpecification<FingerprintAcquisitionHistory>();

            return specification;
        }
        public static Specification<FingerprintAcquisitionHistory> FingerprintAcquisitionHistoryWithFingerprintBiometricRegisterId(Guid fingerprintBiometricRegisterId)
        {
            // A single equality test on FingerprintBiometricRegisterId, not combined with
            // DefaultSpec. To add conditions, combine it with & as the other specifications do.
            Specification<FingerprintAcquisitionHistory> selectedFingerprintBiometricRecordsSpecification = new DirectSpecification<FingerprintAcquisitionHistory>(x => x.FingerprintBiometricRegisterId == fingerprintBiometricRegisterId);

            return selectedFingerprintBiometricRecordsSpecification;
        }
    }
}
