namespace ralmeVio.Data
{
    /// <summary>
    /// An entity known by its id.
    /// </summary>
    public interface IIdentifier<T>
    {
        T Id { get; }
    }
}
