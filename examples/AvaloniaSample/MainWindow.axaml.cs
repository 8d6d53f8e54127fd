using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AvaloniaSample;

/// <summary>The sample window: charts declared in XAML (a line chart, a polar chart with angular ticks).</summary>
public partial class MainWindow : Window
{
    /// <summary>Initializes the window from its XAML.</summary>
    public MainWindow() => AvaloniaXamlLoader.Load(this);
}
