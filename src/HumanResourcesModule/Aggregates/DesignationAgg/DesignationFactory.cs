/*
 * Builds a new Designation with a fresh identity, the given text and a local-time CreatedDate.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.DesignationAgg
{
    public static class DesignationFactory
    {
        public static Designation CreateDesignation(Guid? parentId, string description, string remarks)
        {
            var designation = new Designation();
            // Guid.Empty is stored as null, so that designation counts as top-level and matches
            // ParentDesignations.
            designation.ParentId = parentId == null || parentId == Guid.Empty ? default(Guid?) : parentId;
            designation.GenerateNewIdentity();
            designation.Description = description;
            designation.Remarks = remarks;
            designation.CreatedDate = DateTime.Now;

            return designation;
        }
    }
}
