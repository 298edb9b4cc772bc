/*
 * Builds specifications that select invoice items by invoice, by goods received note item, or by
 * invoice plus item description text.
 */
using System;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.InvoiceItemAgg
{
    public static class InvoiceItemSpecifications
    {
        public static Specification<InvoiceItem> DefaultSpec()
        {
            return new TrueSpecification<InvoiceItem>();
        }

        /// <summary>
        /// Matches items whose InvoiceId equals the given id; Guid.Empty matches only items whose
        /// InvoiceId is itself empty.
        /// </summary>
        public static ISpecification<InvoiceItem> InvoiceItemWithInvoiceId(Guid invoiceId)
        {
            return new DirectSpecification<InvoiceItem>(x => x.InvoiceId == invoiceId);
        }

         
        public static ISpecification<InvoiceItem> InvoiceItemWithGoodsReceivedNoteItemId(Guid goodsReceivedNoteItemId)
        {
            return new DirectSpecification<InvoiceItem>(x => x.GoodsReceivedNoteItemId == goodsReceivedNoteItemId);
        }

        public static ISpecification<InvoiceItem> InvoiceItemByInvoiceIdWithText(Guid invoiceId, string text)
        {
            // The invoice filter is the starting point rather than a match-all, so blank text
            // still restricts results to that invoice; other text also requires the item
            // register's Description to contain it.
            Specification<InvoiceItem> specification = new DirectSpecification<InvoiceItem>(x => x.InvoiceId == invoiceId);

            if (!String.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<InvoiceItem> specificationDescription = new DirectSpecification<InvoiceItem>(x => x.ItemRegister.Description.Contains(text));

                specification &= specificationDescription;
            }
            return specification;
        }


    }
}
