/*
 * Builds a new Invoice from supplier, branch, dates, total, status codes, file details and
 * remarks, stamping CreatedDate with local time. ReferenceNumber, AuthorizedDate and the item
 * collection are not set here, so they keep their defaults: 0, null and an empty set on first
 * read.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceAgg
{
    public static class InvoiceFactory
    {
        public static Invoice CreateInvoice(Guid supplierId, 
                                            decimal totalValue,
                                            Guid branchId,
                                            string invoiceNumber,
                                            DateTime invoiceDate,
                                            DateTime dueDate,
                                            int recordStatus,
                                            int status,
                                            string fileName,
                                            string title,
                                            string description,
                                            string mimeType,
                                            string remarks)
        {
            var instance = new Invoice();

            instance.GenerateNewIdentity();
            instance.SupplierId = supplierId;
            instance.TotalValue = totalValue;
            instance.BranchId = branchId;
            instance.InvoiceNumber = invoiceNumber;
            instance.InvoiceDate = invoiceDate;
            instance.DueDate = dueDate;
            // Both status ints are cast to byte; values outside 0 to 255 do not keep their value,
            // for example 256 becomes 0 when unchecked.
            instance.RecordStatus = (byte)recordStatus;
            instance.Status = (byte)status;
            instance.FileName = fileName;
            // The title, description and mimeType parameters fill FileTitle, FileDescription and
            // FileMIMEType.
            instance.FileTitle = title;
            instance.FileDescription = description;
            instance.FileMIMEType = mimeType;
            instance.Remarks = remarks;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }

    }
} 
