using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace AvaloniaSample;

/// <summary>The sample window: one chart of each kind declared in XAML, a tab each.</summary>
public partial class MainWindow : Window
{
    /// <summary>Initializes the window from its XAML.</summary>
    public MainWindow() => AvaloniaXamlLoader.Load(this);
}
