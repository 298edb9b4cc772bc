/*
 * Creates a CustomerSurveyEntry and gives it a new identity. It then copies in the customer and
 * survey-entry keys, phone number, status, response and last-entry flag, and stamps CreatedDate
 * with local time. The navigation properties stay unset, so the two Guid keys are the only link to
 * the related rows.
 */
using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyEntryAgg;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.CustomerSurveyEntryAgg
{
	public static class CustomerSurveyEntryFactory
    {
		public static CustomerSurveyEntry CreateCustomerSurveyEntry(Guid customerId, Guid surveyEntryId, string msisdn, byte status, string response, bool isLastEntry)
		{
			var customerSurveyEntry = new CustomerSurveyEntry();
			customerSurveyEntry.GenerateNewIdentity();
			customerSurveyEntry.CustomerId = customerId;
			customerSurveyEntry.SurveyEntryId = surveyEntryId;
			customerSurveyEntry.MSISDN = msisdn;
			customerSurveyEntry.Status = status;
			customerSurveyEntry.Response = response;
			customerSurveyEntry.IsLastEntry = isLastEntry;
			customerSurveyEntry.CreatedDate = DateTime.Now;

			return customerSurveyEntry;
		}

    }
}
