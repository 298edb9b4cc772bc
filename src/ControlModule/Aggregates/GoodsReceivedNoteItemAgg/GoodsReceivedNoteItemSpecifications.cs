/*
 * Specifications for querying GoodsReceivedNoteItem rows: an always-true default, exact filters by
 * received note id, by note id and status, and by purchase order item id, and a note-scoped search
 * on item description. Each method returns a new specification built from its arguments.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsReceivedNoteItemAgg
{
    public static class GoodsReceivedNoteItemSpecifications
    {
        public static Specification<GoodsReceivedNoteItem> DefaultSpec()
        {
            Specification<GoodsReceivedNoteItem> specification = new TrueSpecification<GoodsReceivedNoteItem>();
            return specification;
        }

        public static ISpecification<GoodsReceivedNoteItem> GoodsReceivedNoteItemWithGoodsReceivedNoteId(Guid goodsReceivedNoteId)
        {
            ISpecification<GoodsReceivedNoteItem> spec = new DirectSpecification<GoodsReceivedNoteItem>(x => x.GoodsReceivedNoteId == goodsReceivedNoteId);
            return spec;
        }

        /// <summary>
        /// status is cast to byte to compare with the Byte column; in an unchecked context a value
        /// above 255 wraps, e.g. 257 compares as 1.
        /// </summary>
        public static ISpecification<GoodsReceivedNoteItem> GoodsReceivedNoteItemByGoodsReceivedNoteIdAndStatus(Guid goodsReceivedNoteId, int status)
        {
            ISpecification<GoodsReceivedNoteItem> spec = new DirectSpecification<GoodsReceivedNoteItem>(x => x.GoodsReceivedNoteId == goodsReceivedNoteId && x.Status == (byte)status);
            return spec;
        }

        /// <summary>
        /// Matches every received line recorded against one purchase order item, whichever received
        /// note it belongs to.
        /// </summary>
        public static ISpecification<GoodsReceivedNoteItem> GoodsReceivedNoteItemWithPurchaseOrderItemId(Guid purchaseOrderItemId)
        {
            ISpecification<GoodsReceivedNoteItem> spec = new DirectSpecification<GoodsReceivedNoteItem>(x => x.PurchaseOrderItemId == purchaseOrderItemId);
            return spec;
        }

        public static ISpecification<GoodsReceivedNoteItem> GoodsReceivedNoteItemByGoodsReceivedNoteIdWithText(Guid goodsReceivedNoteId, string text)
        {
            Specification<GoodsReceivedNoteItem> specification = new DirectSpecification<GoodsReceivedNoteItem>(x => x.GoodsReceivedNoteId == goodsReceivedNoteId);

            // Null, empty or whitespace text leaves only the note-id filter and returns every line
            // of that note; otherwise lines must also have an ItemRegister whose Description
            // contains the text.
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec3 = new DirectSpecification<GoodsReceivedNoteItem>(x => x.ItemRegister.Description.Contains(text));
                specification &= spec3;
            }

            return specification;
        }
    }
}
