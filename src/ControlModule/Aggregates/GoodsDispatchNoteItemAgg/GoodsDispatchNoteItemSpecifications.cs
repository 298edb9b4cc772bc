/*
 * Query predicates over GoodsDispatchNoteItem: DefaultSpec matches every row, and the others
 * filter by dispatch note id or requisition item id, with one search also narrowed by item
 * description text. Each method builds a fresh specification from its arguments on every call, so
 * callers can combine the result further.
 */
using System;
using System.Linq.Expressions;
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteItemAgg
{
    public static class GoodsDispatchNoteItemSpecifications
    {
        public static Specification<GoodsDispatchNoteItem> DefaultSpec()
        {
            Specification<GoodsDispatchNoteItem> specification = new TrueSpecification<GoodsDispatchNoteItem>();
            return specification;
        }

        public static ISpecification<GoodsDispatchNoteItem> GoodsDispatchNoteItemWithGoodsDispatchNoteId(Guid goodsDispatchNoteId)
        {
            ISpecification<GoodsDispatchNoteItem> spec = new DirectSpecification<GoodsDispatchNoteItem>(x => x.GoodsDispatchNoteId == goodsDispatchNoteId);
            return spec;
        }

        public static ISpecification<GoodsDispatchNoteItem> GoodsDispatchNoteItemByGoodsDispatchNoteIdWithText(Guid goodsDispatchNoteId, string text)
        {
            // Text is optional: null, empty or whitespace text leaves only the dispatch-note
            // filter, so every line of that note matches. Otherwise the description filter is
            // AND-ed on and keeps lines whose ItemRegister.Description contains the text, e.g.
            // "bolt" keeps "Hex bolt M8".
            Specification<GoodsDispatchNoteItem> specification = new DirectSpecification<GoodsDispatchNoteItem>(x => x.GoodsDispatchNoteId == goodsDispatchNoteId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec3 = new DirectSpecification<GoodsDispatchNoteItem>(x => x.ItemRegister.Description.Contains(text));
                specification &= spec3;
            }

            return specification;
        }

        public static ISpecification<GoodsDispatchNoteItem> GoodsDispatchNoteItemWithRequisitionItemId(Guid requisitionItemId)
        {
            ISpecification<GoodsDispatchNoteItem> spec = new DirectSpecification<GoodsDispatchNoteItem>(x => x.RequisitionItemId == requisitionItemId);
            return spec;
        }
    }
}
