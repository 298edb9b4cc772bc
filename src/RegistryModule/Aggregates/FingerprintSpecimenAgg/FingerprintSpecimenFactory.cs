/*
 * Builds a new fingerprint specimen with a fresh identity, its register key, finger digit,
 * template key and creation time; the remaining template fields stay at their defaults.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintSpecimenAgg
{
    public static class FingerprintSpecimenFactory
    {
        /// <summary>
        /// Create new FingerprintSpecimen
        /// </summary>
        /// <param name="fingerprintBiometricRegisterId"></param>
        /// <param name="fingerDigit"></param>
        /// <param name="minutiaeTemplateId"></param>
        public static FingerprintSpecimen CreateFingerprintSpecimen(Guid fingerprintBiometricRegisterId, int fingerDigit, Guid minutiaeTemplateId)
        {
            FingerprintSpecimen fingerprintSpecimen = new FingerprintSpecimen();
            // The identity is generated before any field is set, so the returned specimen already
            // has its own Id.
            fingerprintSpecimen.GenerateNewIdentity();

            fingerprintSpecimen.FingerprintBiometricRegisterId = fingerprintBiometricRegisterId;
            // The cast keeps values 0 to 255 unchanged; in an unchecked context a larger digit
            // wraps, for example 257 becomes 1.
            fingerprintSpecimen.FingerDigit = (byte)fingerDigit;
            fingerprintSpecimen.MinutiaeTemplateId = minutiaeTemplateId;

            // Creation time is the local clock.
            fingerprintSpecimen.CreatedDate = DateTime.Now;

            return fingerprintSpecimen;
        }
    }
}
