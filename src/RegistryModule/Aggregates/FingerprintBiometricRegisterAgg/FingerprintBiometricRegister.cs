using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.FingerprintBiometricRegisterAgg
{
    public class FingerprintBiometricRegister : Entity
    {
    }
}
