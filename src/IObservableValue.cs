/// <summary>
/// Observable value interface that supports testing for changes to the value
/// </summary>
public interface IObservableValue
{
    object Value { get; }

    /// <summary>
    /// Lets callers poll for a change instead of comparing Value themselves.
    /// </summary>
    bool HasChanged { get; }
}
