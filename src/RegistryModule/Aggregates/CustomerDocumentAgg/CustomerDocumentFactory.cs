/*
 * Builds a new customer document in one call by giving it a fresh identity, copying every argument
 * onto it unchanged and stamping the creation time from the local clock.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerDocumentAgg
{
    public static class CustomerDocumentFactory
    {
        public static CustomerDocument CreateCustomerDocument(Guid customerId, int type, ValueObjects.Collateral collateral, string fileName, string title,
            string description, string mimeType, string documentReference)
        {
            var customerDocument = new CustomerDocument();
            // The identity is generated before any field is set, so the returned document already
            // carries its Id.
            customerDocument.GenerateNewIdentity();
            customerDocument.CustomerId = customerId;
            customerDocument.Type = type;
            customerDocument.Collateral = collateral;
            customerDocument.FileName = fileName;
            // The title and description arguments land on FileTitle and FileDescription, not on
            // properties named after the parameters.
            customerDocument.FileTitle = title;
            customerDocument.FileDescription = description;
            customerDocument.FileMIMEType = mimeType;
            customerDocument.DocumentReference = documentReference;

            customerDocument.CreatedDate = DateTime.Now;

            return customerDocument;
        }
    }
}
