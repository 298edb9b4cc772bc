using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// The message of a text alert. It declares no members, so it holds no values.
    /// </summary>
    public class TextMessage : ValueObject<TextMessage>
    {
        public TextMessage() { }
    }
}
