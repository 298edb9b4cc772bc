using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintBiometricRegisterAgg
{
    /// <summary>
    /// A fingerprint biometric register. It declares no members beyond the Entity base;
    /// FingerprintSpecimen and FingerprintAcquisitionHistory refer to it by id.
    /// </summary>
    public class FingerprintBiometricRegister : Entity
    {
    }
}
