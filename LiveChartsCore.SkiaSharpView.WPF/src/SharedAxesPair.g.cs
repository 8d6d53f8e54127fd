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
/// WPF Shared axes pair
/// </summary>
public class SharedAxesPair : BaseSharedAxesPair
{
}
