using System.Windows;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.SkiaSharpView.TypeConverters;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.VisualElements;
using SkiaSharp.Views.WPF;

namespace LiveChartsCore.SkiaSharpView.WPF;
/// <summary>
/// WPF class to update the content of <see cref="SeriesCollection"/> in a chart.
/// </summary>
public class Set : BaseSet
{
}
