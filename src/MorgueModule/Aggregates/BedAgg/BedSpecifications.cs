/*
 * Builds filter expressions for querying beds. Each filter starts from a base condition, and when
 * the search text is not blank it ANDs a text match on top. Null, empty or whitespace text adds
 * nothing, so the base condition alone decides the result. DefaultSpec is the always-true base,
 * used where no room or state condition applies.
 */
using System;

using Domain.Seedwork.Specification;

namespace Domain.MainBoundedContext.MorgueModule.Aggregates.BedAgg
{
    public static class BedSpecifications
    {
        public static Specification<Bed> DefaultSpec()
        {
            return new TrueSpecification<Bed>(); //Where
        }

        public static ISpecification<Bed> WithRoomId(Guid roomId)
        {
            return new DirectSpecification<Bed>(x => x.RoomId == roomId);
        }



        public static ISpecification<Bed> FullText(Guid roomId, string text)
        {
            // Restricts the result to one room. The text must then appear in either the bed's
            // description or its room's description, so text found only in the room description
            // still keeps every bed of that room.
            Specification<Bed> spec = new DirectSpecification<Bed>(x => x.RoomId == roomId);

            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec10 = new DirectSpecification<Bed>(x => x.Description.Contains(text));
                var spec11 = new DirectSpecification<Bed>(x => x.Room.Description.Contains(text));

                spec = spec.And(spec10 | spec11);
            }
            return spec;
        }


        //FullText
        public static ISpecification<Bed> FullText(string text)
        {
            var spec = DefaultSpec();
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec10 = new DirectSpecification<Bed>(x => x.Description.Contains(text));
                var spec11 = new DirectSpecification<Bed>(x => x.Room.Description.Contains(text));
                spec = spec.And(spec10 | spec11);
            }
            return spec;
        }

        //ValidBed
        public static ISpecification<Bed> ValidBed(string text)
        {
            // Free beds in any room, meaning beds that are neither locked nor occupied. Unlike the
            // room-specific overload, this one does not check the room's own lock flag, and it
            // matches the text against both descriptions.
            Specification<Bed> spec = new DirectSpecification<Bed>(x => x.IsLocked == false && x.IsOccupied == false);
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec10 = new DirectSpecification<Bed>(x => x.Description.Contains(text));
                var spec11 = new DirectSpecification<Bed>(x => x.Room.Description.Contains(text));
                spec = spec.And(spec10 | spec11);
            }
            return spec;
        }

        //ValidBed
        public static ISpecification<Bed> ValidBed(Guid roomId, string text)
        {
            // Free beds in one unlocked room. In this overload the text is matched only against
            // the bed's description, not the room's.
            Specification<Bed> spec = new DirectSpecification<Bed>(x => x.RoomId == roomId && x.Room.IsLocked == false && x.IsLocked == false && x.IsOccupied == false);
            if (!string.IsNullOrWhiteSpace(text))
            {
                var spec10 = new DirectSpecification<Bed>(x => x.Description.Contains(text));
                spec = spec.And(spec10);
            }
            return spec;
        }
    }
}
