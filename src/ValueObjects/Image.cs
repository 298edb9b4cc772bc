using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    public class Image : ValueObject<Image>
    {
        public Image() { }
    }
}
