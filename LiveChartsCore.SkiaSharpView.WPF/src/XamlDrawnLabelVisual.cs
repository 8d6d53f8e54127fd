/*
 * Declares the WPF element that wraps one DrawnLabelVisual, created with the instance and never
 * replaced, so a chart can use it as a chart element from XAML. The other parts forward to that
 * object and reach its label geometry through DrawnLabel.
 */
using System.Collections.Generic;
using System.Windows;

namespace LiveChartsCore.SkiaSharpView.WPF;

/// <summary>
/// Defines a drawn label XAML wrapper.
/// </summary>
[LiveChartsCore.Generators.XamlClass(typeof(LiveChartsCore.SkiaSharpView.VisualElements.DrawnLabelVisual), Map = typeof(LiveChartsCore.SkiaSharpView.Drawing.Geometries.LabelGeometry), MapPath = "DrawnLabel")]
public partial class XamlDrawnLabelVisual : FrameworkElement,
    LiveChartsCore.Kernel.IChartElement,
    System.ComponentModel.INotifyPropertyChanged,
    LiveChartsCore.VisualElements.IInternalInteractable,
    LiveChartsCore.VisualElements.IInteractable,
    LiveChartsCore.Generators.IXamlWrapper<LiveChartsCore.SkiaSharpView.VisualElements.DrawnLabelVisual>
{
    /// <summary>
    /// The command property
    /// </summary>
    public static readonly DependencyProperty PointerDownCommandProperty = DependencyProperty.Register(
        nameof(PointerDownCommand), typeof(System.Windows.Input.ICommand), typeof(XamlDrawnLabelVisual), new PropertyMetadata(null));

    /// <summary>
    /// The command property
    /// </summary>
    public static readonly DependencyProperty PropertyChangedCommandProperty = DependencyProperty.Register(
        nameof(PropertyChangedCommand), typeof(System.Windows.Input.ICommand), typeof(XamlDrawnLabelVisual), new PropertyMetadata(null));

    private readonly VisualElements.DrawnLabelVisual _baseType = new();
    /// <summary>
    /// Names of command properties whose forwarding handler is already attached;
    /// MapChangeToBaseType checks it so each handler is attached once.
    /// </summary>
    private HashSet<string> _setCommands = [];

    /// <summary>
    /// A null drawn element throws here, so every label property read or write fails until one
    /// exists; a drawn element of another type fails the cast instead.
    /// </summary>
    private Drawing.Geometries.LabelGeometry DrawnLabel => (Drawing.Geometries.LabelGeometry)_baseType.DrawnElement
        ?? throw new System.Exception("Drawn element not found");
}
