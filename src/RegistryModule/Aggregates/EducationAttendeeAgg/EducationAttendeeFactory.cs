using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EducationAttendeeAgg
{
    public static class EducationAttendeeFactory
    {
		/// <summary>
		/// Factory method for EducationAttendee. Guid parameters are assumed to be valid Ids.
		/// </summary>
		public static EducationAttendee CreateEducationAttendee(Guid educationRegisterId , Guid customerId , string remarks)
		{
			// The ids are not checked here. CreatedDate is stamped in server local time, not UTC.
			EducationAttendee educationAttendee = new EducationAttendee();
			educationAttendee.GenerateNewIdentity();
			educationAttendee.EducationRegisterId = educationRegisterId;
			educationAttendee.CustomerId = customerId;
			educationAttendee.Remarks = remarks;
			educationAttendee.CreatedDate = DateTime.Now;
			return educationAttendee;
		}
    }
}
