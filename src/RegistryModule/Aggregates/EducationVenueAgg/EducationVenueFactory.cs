/*
 * Creates an EducationVenue with a fresh identity from GenerateNewIdentity, the given description
 * and balance flag, and CreatedDate from DateTime.Now; IsLocked keeps its default, false.
 */
using System;

namespace Domain.MainBoundedContext.RegistryModule.Aggregates.EducationVenueAgg
{
    public static class EducationVenueFactory
    {
		/// <summary>
		/// Factory method for EducationVenue.
		/// </summary>
		public static EducationVenue CreateEducationVenue(string description , bool enforceInvestmentsBalance)
		{
			EducationVenue educationVenue = new EducationVenue();
			educationVenue.GenerateNewIdentity();
			educationVenue.Description = description;
			educationVenue.EnforceInvestmentsBalance = enforceInvestmentsBalance;
			educationVenue.CreatedDate = DateTime.Now;
			return educationVenue;
		}
    }
}
