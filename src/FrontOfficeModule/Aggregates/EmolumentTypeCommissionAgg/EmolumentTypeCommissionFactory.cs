/*
 * Creates an EmolumentTypeCommission link with a new identity, the given emolument type and
 * commission ids, and a CreatedDate from DateTime.Now. It checks neither that the ids exist nor
 * that the pair is new, so repeating a call makes duplicate links.
 */
using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.FrontOfficeModule.Aggregates.EmolumentTypeCommissionAgg
{
    public static class EmolumentTypeCommissionFactory
    {
        public static EmolumentTypeCommission CreateEmolumentTypeCommission(Guid emolumentTypeId, Guid commissionId)
        {
            var emolumentTypeCommission = new EmolumentTypeCommission();
            emolumentTypeCommission.GenerateNewIdentity();

            emolumentTypeCommission.EmolumentTypeId = emolumentTypeId;
           
            emolumentTypeCommission.CommissionId = commissionId;

            emolumentTypeCommission.CreatedDate = DateTime.Now;

            return emolumentTypeCommission;
        }
    }
}
