/*
 * Creates a GoodsDispatchNote with a new identity, its department, branch, location, employee,
 * status and cancellation details, and CreatedDate set to local now.
 */
using System;

namespace Domain.MainBoundedContext.ControlModule.Aggregates.GoodsDispatchNoteAgg
{
    public static class GoodsDispatchNoteFactory
    {

        public static GoodsDispatchNote CreateDispatch( Guid departmentId, Guid branchId,
                           Guid locationId, Guid employeeId, int status, DateTime? cancelledDate, string cancelledBy, string cancellationRemarks)
        {
            // ReferenceNumber is not assigned here, so it stays 0 on the returned note.
            var goodsDispatchNote = new GoodsDispatchNote();

            goodsDispatchNote.GenerateNewIdentity();

            goodsDispatchNote.DepartmentId = departmentId;
            goodsDispatchNote.BranchId = branchId;
            // LocationId is stored as null when it is Guid.Empty, as in the other factories.
            goodsDispatchNote.LocationId = (locationId != Guid.Empty) ? locationId : (Guid?)null;
            goodsDispatchNote.EmployeeId = employeeId;
            // Status is narrowed from int to byte; GoodsDispatchNoteByTextWithDateRange later
            // compares it with an int status.
            goodsDispatchNote.Status = (byte)status;


            goodsDispatchNote.CreatedDate = DateTime.Now;

            goodsDispatchNote.CancelledDate = cancelledDate;
            goodsDispatchNote.CancelledBy = cancelledBy;
            goodsDispatchNote.CancellationRemarks = cancellationRemarks;

                return goodsDispatchNote;
        }
    }
}
