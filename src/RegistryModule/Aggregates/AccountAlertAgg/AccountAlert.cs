using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.AccountAlertAgg
{
    /// <summary>
    /// A customer's alert setting: its type, threshold and priority, whether it is sent by text
    /// and/or email, and whether the transaction value and account balance are masked.
    /// </summary>
    public class AccountAlert : Entity
    {
        public Guid CustomerId { get; set; }
        /// <summary>
        /// Type and Priority are raw codes that the factory narrows from int; nothing here names
        /// their values.
        /// </summary>
        public short Type { get; set; }
        public decimal Threshold { get; set; }
        public byte Priority { get; set; }
        public bool MaskTransactionValue { get; set; }
        public bool ReceiveTextAlert { get; set; }
        public bool ReceiveEmailAlert { get; set; }
        public bool MaskAccountBalance { get; set; }
    }
}
