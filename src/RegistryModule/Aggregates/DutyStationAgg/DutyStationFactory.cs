/*
 * Creates a DutyStation with a new identity and the given code, description, type and remarks. It
 * turns an empty parent key into null and stamps CreatedDate with local time.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.DutyStationAgg
{
    public static class DutyStationFactory
    {
        /// <summary>
        /// Creates a new DutyStation instance from the provided data.
        /// </summary>
        public static DutyStation CreateDutyStation(
            Guid? parentId,
            int code,
            string description,
            byte type,
            string remarks)
        {
            var item = new DutyStation();
            item.GenerateNewIdentity();
            // Both null and Guid.Empty become null, so a station created with Guid.Empty is a root
            // and matches ParentDutyStations.
            item.ParentId = parentId != null && parentId != Guid.Empty ? parentId : (Guid?)null;
            item.Code = code;
            item.Description = description;
            item.Type = type;
            item.Remarks = remarks;
            item.CreatedDate = DateTime.Now;

            return item;
        }
    }
}
