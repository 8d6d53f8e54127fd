namespace LiveChartsCore.Generators;

/// <summary>
/// Makes the parameter a XAML command receives for an event with two arguments.
/// </summary>
public static class CommandParameters
{
    /// <summary>Pairs the two arguments of an event.</summary>
    public static CommandParameters<T1, T2> Create<T1, T2>(T1 arg1, T2 arg2) => new(arg1, arg2);
}

/// <summary>
/// The two arguments of an event, handed to a XAML command as its parameter.
/// </summary>
public class CommandParameters<T1, T2>(T1 arg1, T2 arg2)
{
    /// <summary>Gets the first argument (the sender or the chart).</summary>
    public T1 Arg1 { get; } = arg1;

    /// <summary>Gets the second argument (the event's data).</summary>
    public T2 Arg2 { get; } = arg2;
}
