/*
 * Creates an ExitInterviewAnswer with a fresh identity, links it to the question and employee ids,
 * stores the answer text and stamps the local creation time. The ids and text are stored as given,
 * with no checks.
 */
using System;

namespace Domain.MainBoundedContext.HumanResourcesModule.Aggregates.ExitInterviewAnswerAgg
{
    public static class ExitInterviewAnswerFactory
    {
        public static ExitInterviewAnswer CreateExitInterviewAnswer(Guid exitInterviewQuestionId, Guid employeeId, string answer)
        {
            var exitInterviewAnswer = new ExitInterviewAnswer();
            exitInterviewAnswer.GenerateNewIdentity();

            exitInterviewAnswer.ExitInterviewQuestionId = exitInterviewQuestionId;
            exitInterviewAnswer.EmployeeId = employeeId;
            exitInterviewAnswer.Answer = answer;
            exitInterviewAnswer.CreatedDate= DateTime.Now;

            return exitInterviewAnswer;
        }
    }
}
