/*
 * Creates a concession exception tied to a credit type, with a fresh identity, its description and
 * a local-time creation date; the credit type id is stored unchanged, even when it is Guid.Empty.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ConcessionExceptionAgg
{
    public static class ConcessionExceptionFactory
    {
        public static ConcessionException CreateConcessionException(Guid creditTypeId, string description)
        {
            var concessionException = new ConcessionException();

            concessionException.GenerateNewIdentity();

            concessionException.CreditTypeId = creditTypeId;
            concessionException.Description = description;
            concessionException.CreatedDate = DateTime.Now;

            return concessionException;
        }
    }
}
