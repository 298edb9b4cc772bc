#region Using Directives

using System;
using Domain.Seedwork;
using Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientAgg;
using Domain.MainBoundedContext.ValueObjects;

#endregion

 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientDocumentAgg {
    /// <summary>
    /// Metadata for a stored document of a deceased; FileName is the name used on the file system.
    /// </summary>
    public class MorguePatientDocument : Entity {
        //This a foreign key property
		public Guid MorguePatientId { get; set; }
		//This is a navigation property
        public virtual MorguePatient MorguePatient { get; private set; }

        /// <summary>
        /// The file name on the file system.
        /// </summary>
        public string FileName { get; set; }

        public string FileTitle { get; set; }
        public string FileDescription { get; set; }
        public string FileMIMEType { get; set; }
        /// <summary>
        /// The File value is not set by the factory, so a new document has only its name, title,
        /// description and MIME type.
        /// </summary>
        public virtual File File { get; set; }

        public MorguePatientDocument() { }
    }
}
