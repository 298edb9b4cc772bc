namespace Domain.Seedwork
{
    /// <summary>
    /// Base class of the value objects: complex types with no identity of their own, stored inside
    /// the entity that holds them.
    /// </summary>
    public abstract class ValueObject<T> where T : ValueObject<T>
    {
    }
}
