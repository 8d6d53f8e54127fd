using System.Windows;

namespace LiveChartsCore.SkiaSharpView.WPF;

public partial class XamlDrawnLabelVisual
{
    /// <inheritdoc cref="System.Windows.UIElement.OnPropertyChanged(System.Windows.DependencyPropertyChangedEventArgs)" />
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
    {
        base.OnPropertyChanged(args);

        // Runs for every dependency property change, inherited ones included. Unmatched names are
        // ignored.
        MapChangeToBaseType(args.Property.Name);
        // A label property is written straight onto the label, which tells nobody: the wrapped
        // visual raises the change, so the chart that observes it measures and draws again.
        if (typeof(Drawing.Geometries.LabelGeometry).GetProperty(args.Property.Name) is not null) _baseType.OnPropertyChanged(args.Property.Name);
    }
}
