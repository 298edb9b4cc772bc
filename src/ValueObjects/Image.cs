using Domain.Seedwork;

namespace Domain.MainBoundedContext.ValueObjects
{
    /// <summary>
    /// An image held by an asset, or as passport, signature and identity card sides by enrollment
    /// requests, partnership members, micro-credit group members and temporary employees. It
    /// declares no members, so it holds no values.
    /// </summary>
    public class Image : ValueObject<Image>
    {
        public Image() { }
    }
}
