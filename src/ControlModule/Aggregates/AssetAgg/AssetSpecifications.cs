/*
 * Builds query specifications over Asset for searches and filters. Each method returns a
 * specification object rather than results. The free-text methods start from DefaultSpec and add a
 * group of Contains clauses only when the text is non-blank. AssetForDisposal layers its disposal
 * filter on top of AssetFullText, and the two id methods each compare a single foreign key.
 */
using Domain.Seedwork.Specification;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetAgg
{
    public static class AssetSpecifications
    {
        public static Specification<Asset> DefaultSpec()
        {
            return new TrueSpecification<Asset>();
        }

        /// <summary>
        /// Null, empty or whitespace text leaves just the default spec. Otherwise four Contains
        /// clauses are joined with |: tag number, serial number, and the linked item register's
        /// description and remarks. A hit in any one field is enough, and the group is folded in
        /// with &amp;=.
        /// </summary>
        public static Specification<Asset> AssetFullText(string text)
        {
            Specification<Asset> specification = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<Asset> assetSpecification = new DirectSpecification<Asset>(c => c.TagNumber.Contains(text));
                DirectSpecification<Asset> assetSpecification1 = new DirectSpecification<Asset>(c => c.SerialNumber.Contains(text));
                DirectSpecification<Asset> assetSpecification2 = new DirectSpecification<Asset>(c => c.ItemRegister.Description.Contains(text));
                DirectSpecification<Asset> assetSpecification3 = new DirectSpecification<Asset>(c => c.ItemRegister.Remarks.Contains(text));

                specification &= assetSpecification | assetSpecification1 | assetSpecification2 | assetSpecification3;
            }

            return specification;
        }

        public static ISpecification<Asset> AssetWithItemRegisterId(Guid itemRegisterId)
        {
            ISpecification<Asset> specification = new DirectSpecification<Asset>(x => x.ItemRegisterId == itemRegisterId);
            return specification;
        }

        public static ISpecification<Asset> AssetWithGoodsDispatchNoteId(Guid goodsDispatchNoteId)
        {
            ISpecification<Asset> specification = new DirectSpecification<Asset>(x => x.GoodsDispatchNoteId == goodsDispatchNoteId);
            return specification;
        }

        /// <summary>
        /// Keeps an asset only when its Status differs from the given status and it is not flagged
        /// for disposal. An asset flagged for disposal is dropped whatever its status.
        /// </summary>
        public static ISpecification<Asset> AssetNotDisposed(int status)
        {
            ISpecification<Asset> specification = new DirectSpecification<Asset>(x => x.Status != status && x.IsFlaggedForDisposal != true);
            return specification;
        }

        /// <summary>
        /// Reuses AssetFullText, so blank text adds no text condition. It then requires the
        /// disposal flag to be true and Status to be anything but 6.
        /// </summary>
        public static ISpecification<Asset> AssetForDisposal(string text)
        {
            Specification<Asset> specification = AssetFullText(text);
            DirectSpecification<Asset> assetSpecification = new DirectSpecification<Asset>(x => x.IsFlaggedForDisposal == true
                && x.Status != 6);
            specification &= assetSpecification;

            return specification;
        }
    }
}
