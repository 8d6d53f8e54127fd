using LiveChartsCore.VisualStates;

namespace LiveChartsCore.Generators;

/// <summary>
/// A visual state declared in markup: a name (e.g. "Hover") and the property values a point's
/// shape takes while in that state. Given a series, it puts itself in the series' visual states.
/// </summary>
public class BaseChartPointState
{
    private string _name = "Hover";
    private ISeries? _series;

    /// <summary>Gets or sets the name of the state.</summary>
    public string Name
    {
        get => _name;
        set
        {
            if (_name == value) return;
            _ = _series?.VisualStates.Remove(_name);
            _name = value;
            Apply();
        }
    }

    /// <summary>Gets the property values of the state, by property name (e.g. "Opacity" to 0.5f).</summary>
    public DrawnPropertiesDictionary Setters { get; } = [];

    /// <summary>Gets or sets the series whose points take the state; setting it adds the state to the series.</summary>
    public ISeries? Series
    {
        get => _series;
        set
        {
            if (ReferenceEquals(_series, value)) return;
            _ = _series?.VisualStates.Remove(_name);
            _series = value;
            Apply();
        }
    }

    private void Apply()
    {
        if (_series is not null) _series.VisualStates[_name] = Setters;
    }
}
