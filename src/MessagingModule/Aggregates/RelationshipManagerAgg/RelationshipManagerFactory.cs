/*
 * Creates a RelationshipManager with a new identity and a local-time CreatedDate, storing
 * Guid.Empty ids as null.
 */
using System;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.RelationshipManagerAgg
{
    public static class RelationshipManagerFactory
    {
        public static RelationshipManager CreateRelationshipManager(Guid? employeeId, Guid? supplierId, byte type, string remarks)
        {
            var relationshipManager = new RelationshipManager();

            relationshipManager.GenerateNewIdentity();

            // Null and Guid.Empty are both stored as null, so only a real id is kept; the next
            // line applies the same rule to supplierId.
            relationshipManager.EmployeeId = employeeId == null || employeeId == Guid.Empty ? null : employeeId;
            relationshipManager.SupplierId = supplierId == null || supplierId == Guid.Empty ? null : supplierId;
            relationshipManager.Type = type;
            relationshipManager.Remarks = remarks;
            relationshipManager.CreatedDate = DateTime.Now;

            return relationshipManager;
        }
    }
}
