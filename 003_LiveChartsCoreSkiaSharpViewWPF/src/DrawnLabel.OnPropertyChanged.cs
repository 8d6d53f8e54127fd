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
    }
}
