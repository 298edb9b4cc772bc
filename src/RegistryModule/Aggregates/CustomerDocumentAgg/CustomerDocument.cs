using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerDocumentAgg
{
    /// <summary>
    /// A document filed for a customer: its type, file details and reference, with collateral
    /// details. CustomerId has no navigation.
    /// </summary>
    public class CustomerDocument : Entity
    {
        public Guid CustomerId { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// The ValueObjects.Collateral value object, not the BackOfficeModule Collateral entity.
        /// </summary>
        public virtual ValueObjects.Collateral Collateral { get; set; }
        public string FileName { get; set; }
        public string FileTitle { get; set; }
        public string FileDescription { get; set; }
        public string FileMIMEType { get; set; }
        public string DocumentReference { get; set; }
    }
}
