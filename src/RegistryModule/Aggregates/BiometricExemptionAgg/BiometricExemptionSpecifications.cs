/*
 * Builds query specifications over biometric exemptions. Each starts from an always-true base and
 * ANDs filters onto it, so an empty customer id yields a specification that matches every
 * exemption.
 */
using Domain.Seedwork.Specification;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.BiometricExemptionAgg
{
    public static class BiometricExemptionSpecifications
    {
        /// <summary>
        /// Matches every exemption, and the other methods use it as the neutral starting point for
        /// &amp;=.
        /// </summary>
        public static Specification<BiometricExemption> DefaultSpec()
        {
            Specification<BiometricExemption> specification = new TrueSpecification<BiometricExemption>();
            return specification;
        }

        public static ISpecification<BiometricExemption> BiometricExemptionWithCustomerId(Guid customerId)
        {
            Specification<BiometricExemption> specification = DefaultSpec();
            // With Guid.Empty no filter is added, so the result matches all rows rather than none.
            if (customerId != Guid.Empty)
            {
                DirectSpecification<BiometricExemption> directSpecification = new DirectSpecification<BiometricExemption>((BiometricExemption c) => c.CustomerId == customerId);
                specification &= directSpecification;
            }
            return specification;
        }

        public static ISpecification<BiometricExemption> BiometricExemptionWithCustomerIdAndTransactionCode(Guid customerId, int transactionCode)
        {
            Specification<BiometricExemption> specification = DefaultSpec();
            // The transaction code is filtered only together with the customer id. An empty
            // customer id drops both conditions, even when a non-zero code is given.
            if (customerId != Guid.Empty)
            {
                DirectSpecification<BiometricExemption> directSpecification = new DirectSpecification<BiometricExemption>((BiometricExemption x) => x.CustomerId == customerId && x.TransactionCode == transactionCode);
                specification &= directSpecification;
            }
            return specification;
        }
    }
}
