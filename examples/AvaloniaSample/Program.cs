using Avalonia;

namespace AvaloniaSample;

/// <summary>Starts the sample window.</summary>
internal static class Program
{
    /// <summary>Runs the desktop application.</summary>
    public static void Main(string[] args) =>
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

    /// <summary>Configures Avalonia for the desktop (also used by the XAML previewer).</summary>
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UsePlatformDetect().WithInterFont();
}
