/*
 * Wraps a DrawnLabelVisual so a chart label can be declared and bound from Avalonia markup. Each
 * value has an Avalonia styled property whose setter writes only to the Avalonia property store.
 * OnPropertyChanged then passes the property's name to MapChangeToBaseType, which copies the new
 * value onto the wrapped visual or its LabelGeometry. Getters read back from those wrapped
 * objects, not from the store, so the copy step must run for a set value to appear there. The two
 * command properties do not copy values. Instead, the first time each is set, a handler is
 * attached to the wrapped visual's event, and that handler runs whatever command is current when
 * the event fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using Avalonia;
using Avalonia.Data;
using LiveChartsCore.Generators;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.SkiaSharpView.VisualElements;
using Avalonia.Controls;
using LiveChartsCore.Drawing;
using LiveChartsCore.Painting;
using LiveChartsCore.VisualElements;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Events;

namespace LiveChartsCore.SkiaSharpView.Avalonia;

/// <summary>
/// The attribute names the wrapped visual type and LabelGeometry, reached through the DrawnLabel
/// path, as the targets this wrapper's properties correspond to.
/// </summary>
[XamlClass(typeof(DrawnLabelVisual), Map = typeof(LabelGeometry), MapPath = nameof(DrawnLabel))]
public class XamlDrawnLabelVisual : Control, IChartElement, INotifyPropertyChanged, IInternalInteractable, IInteractable, IXamlWrapper<DrawnLabelVisual>
{
    /// <summary>
    /// Wrapped visual that every getter, event and forwarded method reads from or delegates to; it
    /// is created once with the control and never replaced.
    /// </summary>
    private readonly DrawnLabelVisual _baseType = new();
    /// <summary>
    /// Command property names that already have a handler on _baseType, so each command is
    /// subscribed at most once however often it is reassigned.
    /// </summary>
    private HashSet<string> _setCommands = [];
    /// <summary>
    /// Shared instance used only to supply registration defaults for the label geometry properties;
    /// setting both aligns to Start here makes Start the default for VerticalAlign and
    /// HorizontalAlign.
    /// </summary>
    private static readonly LabelGeometry _defaultDrawnLabel = new()
    {
        HorizontalAlign = Align.Start,
        VerticalAlign = Align.Start
    };
    /// <summary>
    /// Shared instance used only to supply defaults for the visual-level properties (Easing,
    /// AnimationSpeed, ZIndex, Tag, IsVisible).
    /// </summary>
    private static readonly DrawnLabelVisual _defaultDrawnLabelVisual = new();

    /// <summary>
    /// Command properties default to null and have no counterpart on the wrapped visual;
    /// MapChangeToBaseType turns their first assignment into an event subscription.
    /// </summary>
    public static readonly AvaloniaProperty<ICommand?> PointerDownCommandProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, ICommand?>(nameof(PointerDownCommand), default, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<ICommand?> PropertyChangedCommandProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, ICommand?>(nameof(PropertyChangedCommand), default, true, BindingMode.OneWay);
    /// <summary>
    /// Every registration passes true for inherits and OneWay as the default binding mode, so a
    /// value set on an ancestor element flows down to this control unless set locally.
    /// </summary>
    public static readonly AvaloniaProperty<Func<float, float>?> EasingProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, Func<float, float>?>(nameof(Easing), _defaultDrawnLabelVisual.Easing, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<TimeSpan> AnimationSpeedProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, TimeSpan>(nameof(AnimationSpeed), _defaultDrawnLabelVisual.AnimationSpeed, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<int> ZIndexProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, int>(nameof(ZIndex), _defaultDrawnLabelVisual.ZIndex, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<object?> TagProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, object?>(nameof(Tag), _defaultDrawnLabelVisual.Tag, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<bool> IsVisibleProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, bool>(nameof(IsVisible), _defaultDrawnLabelVisual.IsVisible, true, BindingMode.OneWay);
    /// <summary>
    /// Defaults from here down are read from _defaultDrawnLabel, the geometry with Start alignment,
    /// so unset properties match that label's values.
    /// </summary>
    public static readonly AvaloniaProperty<float> OpacityProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, float>(nameof(Opacity), _defaultDrawnLabel.Opacity, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<LvcPoint> TransformOriginProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, LvcPoint>(nameof(TransformOrigin), _defaultDrawnLabel.TransformOrigin, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<LvcPoint> TranslateTransformProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, LvcPoint>(nameof(TranslateTransform), _defaultDrawnLabel.TranslateTransform, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<float> RotateTransformProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, float>(nameof(RotateTransform), _defaultDrawnLabel.RotateTransform, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<LvcPoint> ScaleTransformProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, LvcPoint>(nameof(ScaleTransform), _defaultDrawnLabel.ScaleTransform, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<LvcPoint> SkewTransformProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, LvcPoint>(nameof(SkewTransform), _defaultDrawnLabel.SkewTransform, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<LvcDropShadow> DropShadowProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, LvcDropShadow>(nameof(DropShadow), _defaultDrawnLabel.DropShadow, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<float> TextSizeProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, float>(nameof(TextSize), _defaultDrawnLabel.TextSize, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<LvcColor> BackgroundProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, LvcColor>(nameof(Background), _defaultDrawnLabel.Background, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<Padding> PaddingProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, Padding>(nameof(Padding), _defaultDrawnLabel.Padding, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<float> MaxWidthProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, float>(nameof(MaxWidth), _defaultDrawnLabel.MaxWidth, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<bool> HasTransformProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, bool>(nameof(HasTransform), _defaultDrawnLabel.HasTransform, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<LvcRectangle> ClippingBoundsProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, LvcRectangle>(nameof(ClippingBounds), _defaultDrawnLabel.ClippingBounds, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<Align> VerticalAlignProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, Align>(nameof(VerticalAlign), _defaultDrawnLabel.VerticalAlign, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<Align> HorizontalAlignProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, Align>(nameof(HorizontalAlign), _defaultDrawnLabel.HorizontalAlign, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<string?> TextProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, string?>(nameof(Text), _defaultDrawnLabel.Text, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<float> XProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, float>(nameof(X), _defaultDrawnLabel.X, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<float> YProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, float>(nameof(Y), _defaultDrawnLabel.Y, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<Paint?> PaintProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, Paint?>(nameof(Paint), _defaultDrawnLabel.Paint, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<bool> IsValidProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, bool>(nameof(IsValid), _defaultDrawnLabel.IsValid, true, BindingMode.OneWay);
    public static readonly AvaloniaProperty<bool> RemoveOnCompletedProperty = AvaloniaProperty.Register<XamlDrawnLabelVisual, bool>(nameof(RemoveOnCompleted), _defaultDrawnLabel.RemoveOnCompleted, true, BindingMode.OneWay);

    /// <summary>
    /// Label geometry that the style and layout properties read and write; it throws when the
    /// wrapped visual has no drawn element, and the cast fails if that element is not a
    /// LabelGeometry.
    /// </summary>
    LabelGeometry DrawnLabel => (LabelGeometry)(_baseType.DrawnElement
        ?? throw new Exception("Drawn element not found"));

    /// <summary>
    /// Explicit interface member that hands out the wrapped visual itself, so changes made through
    /// it bypass the Avalonia property store.
    /// </summary>
    DrawnLabelVisual IXamlWrapper<DrawnLabelVisual>.WrappedObject => _baseType;
    public LabelGeometry Label => _baseType.Label;
    public IDrawnElement DrawnElement => _baseType.DrawnElement;
    ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;
    /// <summary>
    /// Getters return the wrapped object's current value and setters go through SetValue; a value
    /// assigned here becomes readable only after OnPropertyChanged maps it across.
    /// </summary>
    public Func<float, float>? Easing { get => _baseType.Easing; set => SetValue(EasingProperty, value); }
    public TimeSpan AnimationSpeed { get => _baseType.AnimationSpeed; set => SetValue(AnimationSpeedProperty, value); }
    public int ZIndex { get => _baseType.ZIndex; set => SetValue(ZIndexProperty, value); }
    public object? Tag { get => _baseType.Tag; set => SetValue(TagProperty, value); }
    public bool IsVisible { get => _baseType.IsVisible; set => SetValue(IsVisibleProperty, value); }
    /// <summary>
    /// Geometry-level properties read through DrawnLabel, so their getters throw the same way
    /// DrawnLabel does when no drawn element exists.
    /// </summary>
    public float Opacity { get => DrawnLabel.Opacity; set => SetValue(OpacityProperty, value); }
    public LvcPoint TransformOrigin { get => DrawnLabel.TransformOrigin; set => SetValue(TransformOriginProperty, value); }
    public LvcPoint TranslateTransform { get => DrawnLabel.TranslateTransform; set => SetValue(TranslateTransformProperty, value); }
    public float RotateTransform { get => DrawnLabel.RotateTransform; set => SetValue(RotateTransformProperty, value); }
    public LvcPoint ScaleTransform { get => DrawnLabel.ScaleTransform; set => SetValue(ScaleTransformProperty, value); }
    public LvcPoint SkewTransform { get => DrawnLabel.SkewTransform; set => SetValue(SkewTransformProperty, value); }
    public LvcDropShadow DropShadow { get => DrawnLabel.DropShadow; set => SetValue(DropShadowProperty, value); }
    public float TextSize { get => DrawnLabel.TextSize; set => SetValue(TextSizeProperty, value); }
    public LvcColor Background { get => DrawnLabel.Background; set => SetValue(BackgroundProperty, value); }
    public Padding Padding { get => DrawnLabel.Padding; set => SetValue(PaddingProperty, value); }
    public float MaxWidth { get => DrawnLabel.MaxWidth; set => SetValue(MaxWidthProperty, value); }
    public bool HasTransform { get => DrawnLabel.HasTransform; set => SetValue(HasTransformProperty, value); }
    public LvcRectangle ClippingBounds { get => DrawnLabel.ClippingBounds; set => SetValue(ClippingBoundsProperty, value); }
    public Align VerticalAlign { get => DrawnLabel.VerticalAlign; set => SetValue(VerticalAlignProperty, value); }
    public Align HorizontalAlign { get => DrawnLabel.HorizontalAlign; set => SetValue(HorizontalAlignProperty, value); }
    public string? Text { get => DrawnLabel.Text; set => SetValue(TextProperty, value); }
    public float X { get => DrawnLabel.X; set => SetValue(XProperty, value); }
    public float Y { get => DrawnLabel.Y; set => SetValue(YProperty, value); }
    public Paint? Paint { get => DrawnLabel.Paint; set => SetValue(PaintProperty, value); }
    public bool IsValid { get => DrawnLabel.IsValid; set => SetValue(IsValidProperty, value); }
    public bool RemoveOnCompleted { get => DrawnLabel.RemoveOnCompleted; set => SetValue(RemoveOnCompletedProperty, value); }

    /// <summary>
    /// Subscriptions go directly to the wrapped visual's event, so handlers receive whatever sender
    /// the wrapped visual raises with.
    /// </summary>
    public event VisualElementHandler PointerDown { add => _baseType.PointerDown += value; remove => _baseType.PointerDown -= value; }
    /// <summary>
    /// Reads come from the Avalonia store, since the wrapped visual has no command property; the
    /// handler added in MapChangeToBaseType reads this getter on each pointer-down.
    /// </summary>
    public ICommand? PointerDownCommand { get => (ICommand?)GetValue(PointerDownCommandProperty); set => SetValue(PointerDownCommandProperty, value); }

    /// <summary>
    /// Forwards to the wrapped visual, so notifications describe changes on the wrapped object
    /// rather than on this control's Avalonia properties.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged { add => _baseType.PropertyChanged += value; remove => _baseType.PropertyChanged -= value; }
    public ICommand? PropertyChangedCommand { get => (ICommand?)GetValue(PropertyChangedCommandProperty); set => SetValue(PropertyChangedCommandProperty, value); }

    /// <summary>
    /// Chart lifecycle calls delegate unchanged to the wrapped visual, which holds the drawing
    /// state.
    /// </summary>
    public void Invalidate(Chart chart) => _baseType.Invalidate(chart);
    public LvcRectangle GetHitBox() => _baseType.GetHitBox();
    public void RemoveOldPaints(Kernel.Sketches.IChartView chart) => _baseType.RemoveOldPaints(chart);
    public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);

    /// <summary>
    /// Explicit forward so pointer-down dispatch reaches the wrapped visual, which raises
    /// PointerDown to subscribers and to the command handler.
    /// </summary>
    void IInternalInteractable.InvokePointerDown(VisualElementEventArgs args) => ((IInternalInteractable)_baseType).InvokePointerDown(args);

    /// <summary>
    /// Runs for every Avalonia property change on this control, including changes to properties
    /// inherited from Control, and is the single point where values reach the wrapped objects.
    /// </summary>
    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        // The base call runs first so Avalonia's own handling of the change completes before the
        // value is copied across.
        base.OnPropertyChanged(change);

        // Only the name is passed, so a base Control property that shares a name with one declared
        // here (for example IsVisible or Opacity) also triggers a copy of this class's own
        // property value.
        MapChangeToBaseType(change.Property.Name);
    }

    /// <summary>
    /// Names that match no case fall through and do nothing; the default null argument likewise
    /// matches nothing.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        // Each case re-reads the value from the store with GetValue rather than using the change
        // arguments, so the wrapped object always receives the current effective value.
        switch (propertyName)
        {
            // These cases write to the wrapped visual itself, while the cases from Opacity onward
            // write to its label geometry through DrawnLabel.
            case nameof(Easing): _baseType.Easing = (Func<float, float>?)GetValue(EasingProperty)!; break;
            case nameof(AnimationSpeed): _baseType.AnimationSpeed = (TimeSpan)GetValue(AnimationSpeedProperty)!; break;
            case nameof(ZIndex): _baseType.ZIndex = (int)GetValue(ZIndexProperty)!; break;
            case nameof(Tag): _baseType.Tag = GetValue(TagProperty)!; break;
            case nameof(IsVisible): _baseType.IsVisible = (bool)GetValue(IsVisibleProperty)!; break;
            // Geometry cases go through DrawnLabel, so a change here throws if the wrapped visual
            // has no drawn element at that moment.
            case nameof(Opacity): DrawnLabel.Opacity = (float)GetValue(OpacityProperty)!; break;
            case nameof(TransformOrigin): DrawnLabel.TransformOrigin = (LvcPoint)GetValue(TransformOriginProperty)!; break;
            case nameof(TranslateTransform): DrawnLabel.TranslateTransform = (LvcPoint)GetValue(TranslateTransformProperty)!; break;
            case nameof(RotateTransform): DrawnLabel.RotateTransform = (float)GetValue(RotateTransformProperty)!; break;
            case nameof(ScaleTransform): DrawnLabel.ScaleTransform = (LvcPoint)GetValue(ScaleTransformProperty)!; break;
            case nameof(SkewTransform): DrawnLabel.SkewTransform = (LvcPoint)GetValue(SkewTransformProperty)!; break;
            case nameof(DropShadow): DrawnLabel.DropShadow = (LvcDropShadow)GetValue(DropShadowProperty)!; break;
            case nameof(TextSize): DrawnLabel.TextSize = (float)GetValue(TextSizeProperty)!; break;
            case nameof(Background): DrawnLabel.Background = (LvcColor)GetValue(BackgroundProperty)!; break;
            case nameof(Padding): DrawnLabel.Padding = (Padding)GetValue(PaddingProperty)!; break;
            case nameof(MaxWidth): DrawnLabel.MaxWidth = (float)GetValue(MaxWidthProperty)!; break;
            case nameof(ClippingBounds): DrawnLabel.ClippingBounds = (LvcRectangle)GetValue(ClippingBoundsProperty)!; break;
            case nameof(VerticalAlign): DrawnLabel.VerticalAlign = (Align)GetValue(VerticalAlignProperty)!; break;
            case nameof(HorizontalAlign): DrawnLabel.HorizontalAlign = (Align)GetValue(HorizontalAlignProperty)!; break;
            case nameof(Text): DrawnLabel.Text = (string?)GetValue(TextProperty)!; break;
            case nameof(X): DrawnLabel.X = (float)GetValue(XProperty)!; break;
            case nameof(Y): DrawnLabel.Y = (float)GetValue(YProperty)!; break;
            case nameof(Paint): DrawnLabel.Paint = (Paint?)GetValue(PaintProperty)!; break;
            case nameof(IsValid): DrawnLabel.IsValid = (bool)GetValue(IsValidProperty)!; break;
            case nameof(RemoveOnCompleted): DrawnLabel.RemoveOnCompleted = (bool)GetValue(RemoveOnCompletedProperty)!; break;
            // Attaching happens on the first change only; a later reassignment, including back to
            // null, leaves the single existing handler in place.
            case nameof(PointerDownCommand):
                // Without this check, each reassignment would add another handler and the command
                // would execute once per handler on a single pointer-down.
                if (_setCommands.Contains(nameof(PointerDownCommand))) break;
                _setCommands.Add(nameof(PointerDownCommand));
                // The lambda captures this control, so it reads PointerDownCommand at event time
                // and always uses the latest assigned command.
                _baseType.PointerDown += (arg0, arg1) =>
                {
                    // The sender and event arguments are combined into one object that is passed
                    // to both CanExecute and Execute.
                    var parameters = CommandParameters.Create<IInteractable, VisualElementEventArgs>(arg0, arg1);
                    // A null command or a false CanExecute makes the handler a no-op, which is how
                    // clearing the command turns it off without unsubscribing.
                    if (PointerDownCommand is null || !PointerDownCommand.CanExecute(parameters)) return;
                    PointerDownCommand.Execute(parameters);
                }; break;
            // Same subscribe-once pattern as PointerDownCommand, applied to the wrapped visual's
            // PropertyChanged event.
            case nameof(PropertyChangedCommand):
                if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                _setCommands.Add(nameof(PropertyChangedCommand));
                // The handler fires for property changes raised by the wrapped visual, so
                // assignments copied in by the cases above can themselves reach this command.
                _baseType.PropertyChanged += (arg0, arg1) =>
                {
                    var parameters = CommandParameters.Create<object, PropertyChangedEventArgs>(arg0, arg1);
                    // As with pointer-down, a null or non-executable command leaves the event
                    // unhandled, and the handler stays attached.
                    if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(parameters)) return;
                    PropertyChangedCommand.Execute(parameters);
                }; break;
        }
    }
}
