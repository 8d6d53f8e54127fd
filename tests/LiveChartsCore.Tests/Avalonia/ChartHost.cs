using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Input;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Threading;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.SkiaSharpView.Avalonia.SourceGenerator;

namespace LiveChartsCore.Tests.AvaloniaView;

/// <summary>Shows a chart (of any kind) in a headless window and reads back what it drew.</summary>
internal static class ChartHost
{
    /// <summary>Shows the chart (animations off) in a 400x300 window and renders its first frames.</summary>
    public static Window Show(SourceGenChart chart)
    {
        chart.AnimationsSpeed = TimeSpan.Zero;
        var window = new Window { Width = 400, Height = 300, Content = chart };
        window.Show();
        _ = Frame(window);
        return window;
    }

    /// <summary>Lets pending updates run and renders until the canvas has nothing moving.</summary>
    public static WriteableBitmap Frame(Window window)
    {
        WriteableBitmap? frame = null;
        for (var i = 0; i < 3; i++)
        {
            Dispatcher.UIThread.RunJobs();
            frame = window.CaptureRenderedFrame();
        }
        return frame!;
    }

    /// <summary>Gets every element drawn on the chart's canvas.</summary>
    public static IEnumerable<IDrawnElement> Drawn(SourceGenChart chart) =>
        chart.CoreCanvas.Paints.SelectMany(p => p.GetGeometries(chart.CoreCanvas));

    /// <summary>Gets the series' points on the chart.</summary>
    public static ChartPoint[] Points(ISeries series, SourceGenChart chart) =>
        series.Fetch(chart.CoreChart).ToArray();

    /// <summary>Reads a pixel of a rendered frame.</summary>
    public static Color Pixel(WriteableBitmap frame, int x, int y)
    {
        using var buffer = frame.Lock();
        var v = Marshal.ReadInt32(buffer.Address, y * buffer.RowBytes + x * 4);
        var (first, third) = ((byte)v, (byte)(v >> 16));
        return buffer.Format == PixelFormat.Rgba8888
            ? Color.FromArgb((byte)(v >> 24), first, (byte)(v >> 8), third)
            : Color.FromArgb((byte)(v >> 24), third, (byte)(v >> 8), first);
    }
}

/// <summary>A command that records the parameters it was executed with.</summary>
internal sealed class RecordingCommand : ICommand
{
    /// <summary>Gets the parameters of each execution.</summary>
    public List<object?> Parameters { get; } = [];

    /// <inheritdoc/>
    public event EventHandler? CanExecuteChanged { add { } remove { } }

    /// <inheritdoc/>
    public bool CanExecute(object? parameter) => true;

    /// <inheritdoc/>
    public void Execute(object? parameter) => Parameters.Add(parameter);
}
