using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.ExitInterviewAnswerAgg
{
    /// <summary>
    /// An employee's answer to one exit interview question. Both ids are plain keys with no
    /// navigation.
    /// </summary>
    public class ExitInterviewAnswer : Entity
    {
        public Guid ExitInterviewQuestionId { get; set; }
        public Guid EmployeeId { get; set; }
        public string Answer { get; set; }
    }
}
