using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerDocumentAgg
{
    public class CustomerDocument : Entity
    {
        public Guid CustomerId { get; set; }
        public int Type { get; set; }
        public virtual ValueObjects.Collateral Collateral { get; set; }
        public string FileName { get; set; }
        public string FileTitle { get; set; }
        public string FileDescription { get; set; }
        public string FileMIMEType { get; set; }
        public string DocumentReference { get; set; }
    }
}
