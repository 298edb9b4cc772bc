/*
 * Records a customer's exemption for one transaction code. The factory stamps a new identity and a
 * local-clock creation time, and stores the customer id as given, even when it is empty.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.BiometricExemptionAgg
{
    public class BiometricExemption : Entity
    {
        public Guid CustomerId { get; set; }

        public virtual Customer Customer { get; private set; }

        public short TransactionCode { get; set; }

        public BiometricExemption()
        {
        }
    }

    public static class BiometricExemptionFactory
    {
        public static BiometricExemption CreateBiometricExemption(Guid customerId, int transactionCode)
        {
            var biometricExemption = new BiometricExemption();

            biometricExemption.GenerateNewIdentity();

            biometricExemption.CustomerId = customerId;
            // The narrowing cast is unchecked by default, so a code outside the short range, such
            // as 40000, wraps to -25536 rather than throwing.
            biometricExemption.TransactionCode = (short)transactionCode;
            biometricExemption.CreatedDate = DateTime.Now;

            return biometricExemption;
        }
    }
}
