/*
 * Entity tying one target identifier string to a SurveyGroup through SurveyGroupId.
 */
using System;
using Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyGroupAgg;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.MessagingModule.Aggregates.SurveyGroupTargetAgg
{
    public class SurveyGroupTarget : Entity
    {
        #region Public Properties

        public Guid SurveyGroupId { get; set; }
        public virtual SurveyGroup SurveyGroup { get; private set; }
        /// <summary>
        /// Stored as a free string; nothing here checks its format or whether it is unique within
        /// the group.
        /// </summary>
        public string TargetIdentifier { get; set; }

        #endregion
    }
}
