/*
 * Builds query specifications for Room. DefaultSpec matches everything, and FullText narrows it by
 * a Description substring when text is given. RoomType always filters on Type and adds the same
 * Description filter for non-blank text.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.RoomAgg
{
    public static class RoomSpecifications
    {
        public static Seedwork.Specification.Specification<Room> DefaultSpec()
        {
            Seedwork.Specification.Specification<Room> specification = new Seedwork.Specification.TrueSpecification<Room>();
            return specification;
        }
        public static Seedwork.Specification.Specification<Room> FullText(string text)
        {
            Seedwork.Specification.Specification<Room> specification = DefaultSpec();

            if (!string.IsNullOrWhiteSpace(text))
            {
                Expression<Func<Room, bool>> expression = c => (c.Description.Contains(text));
                Seedwork.Specification.DirectSpecification<Room> dSpec = new Seedwork.Specification.DirectSpecification<Room>(expression);
                specification &= dSpec;
            }
            return specification;
        }
        /// <summary>
        /// roomType is cast to byte before the comparison, so under the default unchecked context
        /// 258 wraps to 2 and matches rooms of Type 2.
        /// </summary>
        public static Seedwork.Specification.Specification<Room> RoomType(int roomType, string text)
        {
            // Starts from the type match rather than DefaultSpec, so the type filter applies even
            // when text is blank.
            Seedwork.Specification.Specification<Room> specification =
                    new Seedwork.Specification.DirectSpecification<Room>(c => c.Type == (byte)roomType);

            if (!string.IsNullOrWhiteSpace(text))
            {
                Seedwork.Specification.DirectSpecification<Room> dSpec = new Seedwork.Specification.DirectSpecification<Room>(c => c.Description.Contains(text));
                specification &= dSpec;
            }
            return specification;
        }
    }
}
