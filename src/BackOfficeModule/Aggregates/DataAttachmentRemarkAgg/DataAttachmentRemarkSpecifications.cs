/*
 * Builds query filters for DataAttachmentRemark. The full-text filter starts from the accept-all
 * DefaultSpec and ANDs in a Description substring match only when search text is supplied.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.BackOfficeModule.Aggregates.DataAttachmentRemarkAgg
{
    public static class DataAttachmentRemarkSpecifications
    {
        /// <summary>
        /// Default Spec. accepts all.
        /// </summary>
        /// <returns></returns>
        public static Specification<DataAttachmentRemark> DefaultSpec()
        {
            Specification<DataAttachmentRemark> specification = new TrueSpecification<DataAttachmentRemark>();

            return specification;
        }

        /// <summary>
        /// DataAttachmentRemarks with the specific full text parameters.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Specification<DataAttachmentRemark> DataAttachmentRemarkFullText(string text)
        {
            Specification<DataAttachmentRemark> specification = DefaultSpec();

            // Null, empty or whitespace-only text skips the match, so for example "   " returns
            // the accept-all spec and every remark qualifies.
            if (!string.IsNullOrWhiteSpace(text))
            {
                // The text is captured by the lambda, so "scan" would match a Description of "ID
                // scan copy".
                Specification<DataAttachmentRemark> dataAttachmentRemarkSpec = new DirectSpecification<DataAttachmentRemark>(c => c.Description.Contains(text));
                specification &= dataAttachmentRemarkSpec;
            }

            return specification;
        }
    }
}
