/*
 * Builds a new requisition with a fresh identity, the given cashier, amount, descriptions and
 * reference; status, serial and voucher numbers are left at their defaults.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.PettyCashRequisitionAgg {
    public static class PettyCashRequisitionFactory {
        public static PettyCashRequisition CreatePettyCashRequisition(Guid pettyCashierId, decimal amount, string primaryDescription, string secondaryDescription, string reference) {
            var entity = new PettyCashRequisition();

            entity.GenerateNewIdentity();
            entity.PettyCashierId = pettyCashierId;
            entity.Amount = amount;
            entity.PrimaryDescription = primaryDescription;
            entity.SecondaryDescription = secondaryDescription;
            entity.Reference = reference;
            // The date-range specifications filter on CreatedDate, so this local timestamp decides
            // which ranges include the record.
            entity.CreatedDate = DateTime.Now;

            return entity;
        }
    }
}
