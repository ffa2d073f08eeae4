namespace MelteTix.Common.ValueProviders.Interfaces
{
    /// <summary>
    /// Gives a value.
    /// </summary>
    public interface IValueProvider<T>
    {
        T Provide();
    }
}
