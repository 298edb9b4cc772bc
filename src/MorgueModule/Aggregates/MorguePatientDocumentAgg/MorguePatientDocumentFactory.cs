#region Using Directives

using System;

#endregion
 
namespace Domain.MainBoundedContext.MorgueModule.Aggregates.MorguePatientDocumentAgg { 
    /// <summary>
    /// There is only one used Factory. The initial Factory Methods. You can use
    /// either DomainService (from Seedwork), Factory class or Extension class as your infrastructure
    /// to hold your factories. You as a developer can decide which one to use.
    /// I just want to give you different alternatives.
    /// </summary>
    public static class MorguePatientDocumentFactory {
        /// <summary>
        /// Builds a new document record with a fresh identity; the file name is stored as given and
        /// is not checked for existence or uniqueness.
        /// </summary>
        public static MorguePatientDocument 
            CreateMorguePatientDocument(Guid morguePatientId, string fileName, string title,
                string description, string mimeType) {
            var morguePatientDocument = new MorguePatientDocument();
            morguePatientDocument.GenerateNewIdentity();

            morguePatientDocument.MorguePatientId = morguePatientId;
            morguePatientDocument.FileName = fileName;
            morguePatientDocument.FileTitle = title;
            morguePatientDocument.FileDescription = description;
            morguePatientDocument.FileMIMEType = mimeType;

            morguePatientDocument.CreatedDate = DateTime.Now;

            return morguePatientDocument;
        }
    }
}
