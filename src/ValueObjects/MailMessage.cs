using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class MailMessage : ValueObject<MailMessage>
    {
        public MailMessage() { }
    }
}
