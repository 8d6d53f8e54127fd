using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LiveChartsCore.Defaults;

/// <summary>
/// A value that tells when it changes, so the chart that shows it updates; a null value is a gap.
/// </summary>
public class ObservableValue : INotifyPropertyChanged
{
    private double? _value;

    /// <summary>Initializes a value of null (a gap).</summary>
    public ObservableValue() { }

    /// <summary>Initializes a value.</summary>
    public ObservableValue(double? value) => _value = value;

    /// <summary>Gets or sets the value; null is a gap.</summary>
    public double? Value
    {
        get => _value;
        set
        {
            if (_value == value) return;
            _value = value;
            OnPropertyChanged();
        }
    }

    /// <inheritdoc/>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>Raises <see cref="PropertyChanged"/>.</summary>
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}

/// <summary>
/// A point at X and Y that tells when it changes; a null Y is a gap.
/// </summary>
public class ObservablePoint : INotifyPropertyChanged
{
    private double? _x;
    private double? _y;

    /// <summary>Initializes a point with no coordinates (a gap).</summary>
    public ObservablePoint() { }

    /// <summary>Initializes a point at X and Y.</summary>
    public ObservablePoint(double? x, double? y)
    {
        _x = x;
        _y = y;
    }

    /// <summary>Gets or sets X.</summary>
    public double? X
    {
        get => _x;
        set { if (_x == value) return; _x = value; OnPropertyChanged(); }
    }

    /// <summary>Gets or sets Y; null is a gap.</summary>
    public double? Y
    {
        get => _y;
        set { if (_y == value) return; _y = value; OnPropertyChanged(); }
    }

    /// <inheritdoc/>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>Raises <see cref="PropertyChanged"/>.</summary>
    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}
