/*
 * Builds specifications for querying message groups: either all groups, or only those whose
 * Description contains given text.
 */
using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.MessageGroupAgg
{
    public static class MessageGroupSpecifications
    {
        public static Specification<MessageGroup> DefaultSpec()
        {
            return new TrueSpecification<MessageGroup>();
        }

        public static Specification<MessageGroup> MessageGroupFullText(string text)
        {
            Specification<MessageGroup> spec = DefaultSpec();
            // Null, empty or whitespace text keeps the always-true default, so every group
            // matches; any other text gets the Contains test combined onto it.
            if (!string.IsNullOrWhiteSpace(text))
            {
                DirectSpecification<MessageGroup> subSpec =
                    new DirectSpecification<MessageGroup>(c => c.Description.Contains(text));
                spec &= subSpec;
            }

            return spec;
        }
    }
}
