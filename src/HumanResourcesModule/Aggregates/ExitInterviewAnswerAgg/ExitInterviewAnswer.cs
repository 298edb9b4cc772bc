using System;
using Domain.Seedwork;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.ExitInterviewAnswerAgg
{
    public class ExitInterviewAnswer : Entity
    {
        public Guid ExitInterviewQuestionId { get; set; }
        public Guid EmployeeId { get; set; }
        public string Answer { get; set; }
    }
}
