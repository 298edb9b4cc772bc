/*
 * Builds a new Quotation with a fresh identity and a local-time CreatedDate, copying each argument
 * onto the matching property.
 */
using Domain.MainBoundedContext.ControlModule.Aggregates.SupplierAgg;
using Domain.MainBoundedContext.AdministrationModule.Aggregates.BranchAgg;
using Domain.MainBoundedContext.ValueObjects;
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.QuotationAgg
{
    /// <summary>
    ///  Factory that creates a Quotation instance
    /// </summary>
    public static class QuotationFactory
    {
        /// <summary>
        /// branchId comes before supplierId, the reverse of the property order, and both are Guids,
        /// so callers must keep this order.
        /// </summary>
        public static Quotation CreateQuotation(Guid branchId,Guid supplierId,
            DateTime quotationDate,int period,
            DateTime expiryDate,string documentNumber,
            string fileName,
            string title,
            string description,
            string mimeType,
            string remarks
        )
        {
            var instance = new Quotation();
            instance.GenerateNewIdentity();
            instance.BranchId =  branchId;
            instance.SupplierId =  supplierId;
            instance.QuotationDate =  quotationDate;
            instance.Period =  period;
            // expiryDate is taken as given, not derived from quotationDate and period.
            instance.ExpiryDate =  expiryDate;
            instance.DocumentNumber =  documentNumber;
            // Only the four file metadata strings are set. The File value object is left unset,
            // ReferenceNumber stays 0 and IsLocked stays false.
            instance.FileName = fileName;
            instance.FileTitle = title;
            instance.FileDescription = description;
            instance.FileMIMEType = mimeType;
            instance.Remarks =  remarks;
            instance.CreatedDate =  System.DateTime.Now;
							
            return instance;
        }
    }
}
