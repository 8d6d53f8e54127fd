namespace LiveChartsCore.SkiaSharpView;

/// <summary>
/// An axis that scales values by their logarithm in a base: its range extends to whole powers of
/// the base and separators stand at powers of it.
/// </summary>
public class LogarithmicAxis : Axis
{
    /// <summary>Initializes a logarithmic axis in the given base.</summary>
    public LogarithmicAxis(double logBase) => SetLogBase(logBase);
}
