/*
 * Defines a document attached to a point-of-sale agency, holding file metadata, a reference and a
 * File value, plus a factory that creates one. The factory fills the agency link and metadata
 * fields, generates the identity through the Entity base and stamps the creation time.
 */
using Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyAgg;
using Domain.MainBoundedContext.ValueObjects;
using Domain.Seedwork;
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.PointOfSaleAgencyDocumentAgg
{
    public class PointOfSaleAgencyDocument : Entity
    {
        #region Attributes

        public Guid PointOfSaleAgencyId { get; set; }
        public virtual PointOfSaleAgency PointOfSaleAgency { get; private set; }

        public string FileName { get; set; }
        public string FileTitle { get; set; }
        public string FileDescription { get; set; }
        public string FileMIMEType { get; set; }
        public virtual File File { get; set; }
        public string DocumentReference { get; set; }

        #endregion
    }

    public static class PointOfSaleAgencyDocumentFactory
    {
        /// <summary>
        /// The File property is not among the arguments and is left unset, so a caller attaching
        /// content must assign it after creation.
        /// </summary>
        public static PointOfSaleAgencyDocument CreatePointOfSaleAgencyDocument(Guid pointOfSaleAgencyId, string fileName, string title, string description, string mimeType,string documentReference)
        {
            var customerDocument = new PointOfSaleAgencyDocument()
            {
                PointOfSaleAgencyId = pointOfSaleAgencyId,
                FileName = fileName,
                FileTitle = title,
                FileDescription = description,
                FileMIMEType = mimeType,
                 DocumentReference = documentReference
            };

            customerDocument.GenerateNewIdentity();
            // Uses local time from DateTime.Now, not UTC.
            customerDocument.CreatedDate = DateTime.Now;

            return customerDocument;
        }
    }
}
