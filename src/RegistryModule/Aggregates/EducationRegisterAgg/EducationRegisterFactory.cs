/*
 * Builds a new EducationRegister by calling GenerateNewIdentity and then copying each argument
 * onto the matching property. CreatedDate is stamped with DateTime.Now, the local clock of the
 * running machine. The Guids are stored as given with no existence check, and the Duration is
 * assigned as passed.
 */
using System;
using Domain.MainBoundedContext.ValueObjects;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EducationRegisterAgg
{
    public static class EducationRegisterFactory
    {
		/// <summary>
		/// Factory method for EducationRegister. Guid parameters are assumed to be valid Ids.
		/// </summary>
		public static EducationRegister CreateEducationRegister(Guid postingPeriodId , Guid educationVenueId , string description , Duration duration , string remarks , bool enforceAuthorizationToken)
		{
			EducationRegister educationRegister = new EducationRegister();
			educationRegister.GenerateNewIdentity();
			educationRegister.PostingPeriodId = postingPeriodId;
			educationRegister.EducationVenueId = educationVenueId;
			educationRegister.Description = description;
			educationRegister.Duration = duration;
			educationRegister.Remarks = remarks;
			educationRegister.EnforceAuthorizationToken = enforceAuthorizationToken;
			educationRegister.CreatedDate = DateTime.Now;
			return educationRegister;
		}
    }
}
