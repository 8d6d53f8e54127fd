using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AvaloniaSample;

/// <summary>The sample window: one tab for each chart: line, step line, scatter, rows, stacked rows, stacked area, box, pie, polar, sankey (cartesian and arc layouts) and a treemap declared in XAML.</summary>
public partial class MainWindow : Window
{
    /// <summary>Initializes the window from its XAML.</summary>
    public MainWindow() => AvaloniaXamlLoader.Load(this);
}
