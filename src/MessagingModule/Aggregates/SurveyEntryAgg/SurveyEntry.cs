/*
 * Entity for one entry of a survey, tied to its Survey by SurveyId, with a description and a lock
 * flag.
 */
using System;
using Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyEntryAgg
{
    public class SurveyEntry : Entity
    {
        #region Public Properties

        public Guid SurveyId { get; set; }
        public virtual Survey Survey { get; private set; }

        public string Description { get; set; }
        /// <summary>
        /// Both SurveyEntrySpecifications methods leave locked entries out.
        /// </summary>
        public bool IsLocked { get; set; }

        #endregion
    }
}
