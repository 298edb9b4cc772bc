/*
 * A persisted record linking one customer to one survey entry, with the phone number, a byte
 * status code, the reply text and a last-entry flag. The Guid keys are set directly, while the
 * navigation properties have private setters.
 */
using System;
using Domain.MainBoundedContext.RegistryModule.Aggregates.CustomerAgg;
using Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyEntryAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.CustomerSurveyEntryAgg
{
	public class CustomerSurveyEntry : Entity
	{

		public Guid CustomerId { get; set; }
		public virtual Customer Customer { get; private set; }
		public Guid SurveyEntryId { get; set; }
		public virtual SurveyEntry SurveyEntry { get; private set; }
		public string MSISDN { get; set; }
		public byte Status { get; set; }
		public string Response { get; set; }
		
		public bool IsLastEntry { get; set; }
	}
}
