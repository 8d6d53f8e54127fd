namespace LiveChartsCore.Generators;

/// <summary>
/// Builds the one parameter a XAML wrapper hands to a command when the event it relays fires.
/// </summary>
public static class CommandParameters
{
    /// <summary>Packs the two arguments of an event (its sender and what it tells) into one command parameter.</summary>
    public static CommandParameter<TSender, TArgs> Create<TSender, TArgs>(TSender sender, TArgs args) => new(sender, args);
}

/// <summary>
/// The parameter a command receives for an event: who raised it and what it tells.
/// </summary>
public sealed class CommandParameter<TSender, TArgs>(TSender sender, TArgs args)
{
    /// <summary>Gets the event's sender (a chart view, an element).</summary>
    public TSender Sender { get; } = sender;

    /// <summary>Gets what the event tells (points, a point, the property change).</summary>
    public TArgs Args { get; } = args;
}
