using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using LiveChartsCore.Drawing;
using LiveChartsCore.Generators;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using LiveChartsCore.SkiaSharpView.Avalonia;
using LiveChartsCore.SkiaSharpView.Avalonia.Drawing;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.VisualStates;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// A bindable row series that uses <see cref="RoundedRectangleGeometry" /> as shape.
/// </summary>
/// <typeparam name="TModel">The type of the model.</typeparam>
/// <typeparam name="TVisual">The type of the visual.</typeparam>
/// <typeparam name="TLabel">The type of the label.</typeparam>
/// <seealso cref="Shape" />
/// <seealso cref="IBarSeries" />
/// <seealso cref="IStrokedAndFilled" />
/// <seealso cref="IErrorSeries" />
[XamlClass(typeof(RowSeries<,,>), TVisual = typeof(RoundedRectangleGeometry))]
public partial class XamlRowSeries<TModel, TVisual, TLabel>
    : XamlSeries, IBarSeries, IErrorSeries, IXamlWrapper<RowSeries<TModel, TVisual, TLabel>>
    where TVisual : BoundedDrawnGeometry, new()
    where TLabel : BaseLabelGeometry, new()
{
    /// <summary>
    /// Getters read from this series. Setters go through the Avalonia property and reach it only
    /// via OnPropertyChanged.
    /// </summary>
    private readonly RowSeries<TModel, TVisual, TLabel> _baseType = new();
    /// <summary>
    /// Names of command properties whose relay handler is already attached to the wrapped series.
    /// Each handler reads the current command when its event fires, so reassigning a command needs
    /// no new subscription. This set stops repeated changes from stacking duplicate handlers;
    /// entries are never removed.
    /// </summary>
    private HashSet<string> _setCommands = new();

    /// <summary>
    /// Gets the wrapped series.
    /// </summary>
    protected override ISeries WrappedSeries => _baseType;

    /// <summary>
    /// Gets the wrapped object.
    /// </summary>
    RowSeries<TModel, TVisual, TLabel> IXamlWrapper<RowSeries<TModel, TVisual, TLabel>>.WrappedObject => _baseType;
}
