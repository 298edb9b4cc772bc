/*
 * Builds a new micro-credit officer from an employee key and remarks. It then calls
 * GenerateNewIdentity and stamps CreatedDate with the local clock time before returning it.
 */
using System;

namespace Domain.MainBoundedContext.MicroCreditModule.Aggregates.MicroCreditOfficerAgg
{
    public static class MicroCreditOfficerFactory
    {
        public static MicroCreditOfficer CreateMicroCreditOfficer(Guid employeeId, string remarks)
        {
            var microCreditOfficer = new MicroCreditOfficer
            {
                EmployeeId = employeeId,
                Remarks = remarks
            };
            microCreditOfficer.GenerateNewIdentity();
            microCreditOfficer.CreatedDate = System.DateTime.Now;
            return microCreditOfficer;
        }
    }
}
