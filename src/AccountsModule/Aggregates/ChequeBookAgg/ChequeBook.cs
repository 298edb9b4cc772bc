using System;
using Domain.MainBoundedContext.AccountsModule.Aggregates.CustomerAccountAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.AccountsModule.Aggregates.ChequeBookAgg
{
    /// <summary>
    /// A cheque book on a customer account. ChequeBookSpecifications finds books by customer
    /// account, by Type, and by text in its reference, remarks or the customer's details.
    /// </summary>
    public class ChequeBook : Entity
    {
        public Guid CustomerAccountId { get; set; }
        public virtual CustomerAccount CustomerAccount { get; private set; }
        public string Reference { get; set; }
        public string Remarks { get; set; }
        /// <summary>
        /// A plain int matched by ChequeBookFullText(text, type); nothing here names its values.
        /// </summary>
        public int Type { get; set; }
    }
}
