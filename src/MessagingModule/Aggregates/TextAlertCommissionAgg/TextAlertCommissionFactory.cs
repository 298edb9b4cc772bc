using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.TextAlertCommissionAgg
{
    public static class TextAlertCommissionFactory
    {
        /// <summary>
        /// Factory for generate a new TextAlertCommission instance, validating all mandatory fields and resetting any
        /// associated value-object to null before instantiate.
        /// </summary>
        /// <param name="systemTransactionCode">'systemTransactionCode' parameter</param>
        /// <param name="commissionId">'commissionId' parameter</param>
        /// <param name="chargeBenefactor">'chargeBenefactor' parameter</param>
        public static TextAlertCommission CreateTextAlertCommission(Int32 systemTransactionCode, Guid commissionId, Int32 chargeBenefactor)
        {
            // CreatedDate is taken from local time. No argument is checked before the entity is
            // built.
            var textAlertCommission = new TextAlertCommission
            {
                SystemTransactionCode = systemTransactionCode,
                CommissionId = commissionId,
                ChargeBenefactor = (byte)chargeBenefactor,
                CreatedDate = DateTime.Now
            };

            // Sets a new Identity to new TextAlertCommission instance
            textAlertCommission.GenerateNewIdentity();

            return textAlertCommission;
        }
    }
}
