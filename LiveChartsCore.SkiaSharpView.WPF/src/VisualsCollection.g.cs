using System.Collections.ObjectModel;
using System.Windows;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Measure;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.VisualElements;
using SkiaSharp.Views.Desktop;
using SkiaSharp.Views.Desktop.Common;
using SkiaSharp.Views.WPF;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// A collection of <see cref="IChartElement"/>.
/// </summary>
public class VisualsCollection : ObservableCollection<IChartElement>
{
}
