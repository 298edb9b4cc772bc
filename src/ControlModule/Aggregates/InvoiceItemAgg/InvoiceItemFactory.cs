/*
 * Builds a new InvoiceItem from its invoice, item register and goods received note item ids,
 * costs, quantity and status, stamping CreatedDate with local time.
 */
using System;
    
namespace Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceItemAgg
{
    public static class InvoiceItemFactory
    {
        /// <summary>
        /// quantity comes before unitCost in this signature, the reverse of the property order, and
        /// totalCost is copied rather than computed from them.
        /// </summary>
        public static InvoiceItem CreateInvoiceItem(Guid invoiceId, 
                                                    Guid itemRegisterId,
                                                    Guid goodsReceivedNoteItemId,
                                                    decimal quantity,
                                                    decimal unitCost,
                                                    decimal totalCost,
                                                    int status)
        {
            var instance = new InvoiceItem();

            instance.GenerateNewIdentity();
            instance.InvoiceId = invoiceId;
            instance.ItemRegisterId = itemRegisterId;
            instance.GoodsReceivedNoteItemId = goodsReceivedNoteItemId;
            instance.Quantity = quantity;
            instance.UnitCost = unitCost;
            instance.TotalCost = totalCost;
            // status is cast to byte, so only 0 to 255 keep their value.
            instance.Status = (byte)status;
            instance.CreatedDate = DateTime.Now;

            return instance;
        }
    }
} 
