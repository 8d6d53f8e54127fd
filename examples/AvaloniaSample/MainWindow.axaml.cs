using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AvaloniaSample;

/// <summary>The sample window: the charts declared in XAML.</summary>
public partial class MainWindow : Window
{
    /// <summary>Initializes the window from its XAML.</summary>
    public MainWindow() => AvaloniaXamlLoader.Load(this);
}
