/*
 * Builds a new Requisition with a fresh identity and a local-time CreatedDate, copying department,
 * branch, expected date, reason and both statuses onto it.
 */
using System;
using System.Linq.Expressions;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.RequisitionAgg
{
    /// <summary>
    ///  Factory that creates a Requisition instance
    /// </summary>
    public static class RequisitionFactory
    {
        public static Requisition CreateRequisition(Guid departmentId,
            Guid branchId,
            DateTime expectedDate,int recordStatus,int status,
            string reason
        )
        {
            var instance = new Requisition();
            instance.GenerateNewIdentity();
            instance.DepartmentId =  departmentId;
            instance.BranchId =  branchId;
            instance.ExpectedDate =  expectedDate;
            // Both statuses are narrowed from int to byte unchecked, so 256 would be stored as 0
            // and -1 as 255.
            instance.RecordStatus =  (byte)recordStatus;
            instance.Status =  (byte)status;
            instance.Reason =  reason;
            instance.CreatedDate =  System.DateTime.Now;
							
            return instance;
        }
    }
}
