/*
 * Supplies query filters for fingerprint specimens: one that matches every specimen, one by
 * biometric register key, and one by register key plus finger digit.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintSpecimenAgg
{
    /// <summary>
    /// Provides a set of static Specification factories for the <see cref="FingerprintSpecimen"/> aggregate.
    /// </summary>
    public static class FingerprintSpecimenSpecifications
    {
        /// <summary>
        /// Default specification
        /// </summary>
        /// <returns></returns>
        public static Specification<FingerprintSpecimen> DefaultSpec()
        {
            // TrueSpecification matches every specimen, so this filter narrows nothing.
            Specification<FingerprintSpecimen> spec = new TrueSpecification<FingerprintSpecimen>();

            return spec;
        }

        public static Specification<FingerprintSpecimen> FingerprintSpecimenWithFingerprintBiometricRegisterId(Guid fingerprintBiometricRegisterId)
        {
            // This is an exact key match, so Guid.Empty matches only specimens stored with an
            // empty key.
            Specification<FingerprintSpecimen> spec =
                new DirectSpecification<FingerprintSpecimen>(x => x.FingerprintBiometricRegisterId == fingerprintBiometricRegisterId);

            return spec;
        }

        public static Specification<FingerprintSpecimen> FingerprintSpecimenWithFingerprintBiometricRegisterIdAndFingerDigit(Guid fingerprintBiometricRegisterId, int fingerDigit)
        {
            // The stored byte digit is widened to int for the comparison, so a fingerDigit outside
            // 0 to 255 matches no specimen.
            Specification<FingerprintSpecimen> spec =
                new DirectSpecification<FingerprintSpecimen>(x => x.FingerprintBiometricRegisterId == fingerprintBiometricRegisterId && x.FingerDigit == fingerDigit);

            return spec;
        }
    }
}
