using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The message of an email alert. It declares no members, so it holds no values.
    /// </summary>
    public class MailMessage : ValueObject<MailMessage>
    {
        public MailMessage() { }
    }
}
