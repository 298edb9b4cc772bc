/*
 * Creates an ElectoralZone with a new identity, type, description and remarks. It stores a parent
 * key only when that key is neither null nor empty, and stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.ElectoralZoneAgg
{
    public static class ElectoralZoneFactory
    {
        /// <summary>
        /// Creates a new ElectoralZone instance from the provided data.
        /// </summary>
        public static ElectoralZone CreateElectoralZone(
            Guid? parentId,
            string description,
            byte type,
            string remarks)
        {
            var item = new ElectoralZone();
            item.GenerateNewIdentity();
            // Guid.Empty is stored as null, so such a zone counts as top-level for
            // ParentElectoralZones.
            item.ParentId = parentId != null && parentId != Guid.Empty ? parentId : (Guid?)null;
            item.Type = type;
            item.Description = description;
            item.Remarks = remarks;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
