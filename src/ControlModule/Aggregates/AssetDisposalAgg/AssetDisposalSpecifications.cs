/*
 * Query specifications for asset disposals: an unfiltered default, a text search over the asset's
 * tag number or item description, and the same search narrowed to one record status and a
 * creation-date range.
 */
using Domain.Seedwork.Specification;
using Infrastructure.Crosscutting.Framework.Extensions;
using Infrastructure.Crosscutting.Framework.Utils;
using System;
using System.Linq;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.AssetDisposalAgg
{
    public static class AssetDisposalSpecifications
    {
        public static Specification<AssetDisposal> DefaultSpec()
        {
            Specification<AssetDisposal> specification = new TrueSpecification<AssetDisposal>();

            return specification;

        }

        public static Specification<AssetDisposal> AssetDisposalFullText(string text)
        {
            // Starting from DefaultSpec means blank text returns the unfiltered specification
            // unchanged.
            Specification<AssetDisposal> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                var tagnoSpec = new DirectSpecification<AssetDisposal>(c => c.Asset.TagNumber.Contains(text));
                var descSpec = new DirectSpecification<AssetDisposal>(c => c.Asset.ItemRegister.Description.Contains(text));

                // The text must appear in the TagNumber or in the ItemRegister Description, and
                // that pair is then joined to the running specification.
                specification &= tagnoSpec | descSpec;
            }

            return specification;
        }

        public static Specification<AssetDisposal> AssetDisposalsByRecordStatusWithDateRange(int recordStatus,
            string text, DateTime startDate, DateTime endDate)
        {
            // The end date passes through UberUtil.AdjustTimeSpan. CreatedDate must lie between
            // startDate and that adjusted value, inclusive, and RecordStatus must equal the int
            // argument.
            endDate = UberUtil.AdjustTimeSpan(endDate);

            Specification<AssetDisposal> specification =
                    new DirectSpecification<AssetDisposal>(x => x.CreatedDate >= startDate && x.CreatedDate <= endDate && x.RecordStatus == recordStatus);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var tagnoSpec = new DirectSpecification<AssetDisposal>(c => c.Asset.TagNumber.Contains(text));
                var descSpec = new DirectSpecification<AssetDisposal>(c => c.Asset.ItemRegister.Description.Contains(text));

                specification &= tagnoSpec | descSpec;
            }
            return specification;
        }
    }
}
