using Avalonia;
using Avalonia.Headless;
using Avalonia.Themes.Fluent;

[assembly: AvaloniaTestApplication(typeof(LiveChartsCore.Tests.AvaloniaView.TestApp))]

namespace LiveChartsCore.Tests.AvaloniaView;

/// <summary>
/// The application the Avalonia tests run in: headless, but drawing with Skia so the charts'
/// frames are really rendered (and can be captured as pixels).
/// </summary>
public class TestApp : Application
{
    /// <summary>Builds the headless application with Skia drawing.</summary>
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<TestApp>()
            .UseSkia()
            .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false });

    /// <inheritdoc/>
    public override void Initialize() => Styles.Add(new FluentTheme());
}
