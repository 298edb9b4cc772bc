using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class TextMessage : ValueObject<TextMessage>
    {
        public TextMessage() { }
    }
}
