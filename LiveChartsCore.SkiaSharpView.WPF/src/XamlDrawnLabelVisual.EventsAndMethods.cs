/*
 * Forwards events and chart-element calls to the wrapped DrawnLabelVisual, and copies changed
 * dependency properties onto it. When a property changes, MapChangeToBaseType reads the new value
 * with GetValue. It writes visual-level values to the wrapped visual and the rest to its label
 * geometry, reached through DrawnLabel. The two command properties instead get one forwarding
 * handler each on the wrapped visual's events, attached the first time the command changes.
 * Invalidate, GetHitBox, RemoveOldPaints, RemoveFromUI and pointer-down invocation go straight to
 * the wrapped visual.
 */
using System;

namespace LiveChartsCore.SkiaSharpView.WPF;

public partial class XamlDrawnLabelVisual
{
    /// <inheritdoc cref="Visual.PointerDown" />
    public event LiveChartsCore.Kernel.Events.VisualElementHandler PointerDown
    {
        // Handlers live on the wrapped visual's event, so removing one here removes it from there;
        // the wrapper keeps no handler list of its own.
        add => _baseType.PointerDown += value;
        remove => _baseType.PointerDown -= value;
    }

    /// <summary>
    /// The pointer down command.
    /// </summary>
    public System.Windows.Input.ICommand PointerDownCommand
    {
        // The command is stored only in the dependency property. The handler attached in
        // MapChangeToBaseType reads it again on every event, so replacing it takes effect without
        // subscribing again.
        get => (System.Windows.Input.ICommand)GetValue(PointerDownCommandProperty);
        set => SetValue(PointerDownCommandProperty, value);
    }

    /// <inheritdoc cref="ChartElement.PropertyChanged" />
    public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged
    {
        // Listeners are attached to the wrapped object, so only changes it raises reach them; it
        // raises the label's changes too, through OnPropertyChanged.
        add => _baseType.PropertyChanged += value;
        remove => _baseType.PropertyChanged -= value;
    }

    /// <summary>
    /// The property changed command.
    /// </summary>
    public System.Windows.Input.ICommand PropertyChangedCommand
    {
        // Read afresh by its handler on each PropertyChanged of the wrapped visual. Setting it to
        // null leaves the handler attached, and the handler then returns without doing anything.
        get => (System.Windows.Input.ICommand)GetValue(PropertyChangedCommandProperty);
        set => SetValue(PropertyChangedCommandProperty, value);
    }

    /// <summary>
    /// Copies one changed property, named by propertyName, from the dependency property store to
    /// the wrapped object. Example: setting Text to "Hi" in XAML changes TextProperty,
    /// OnPropertyChanged passes "Text", and the Text case writes "Hi" to DrawnLabel.Text. A null or
    /// unmatched name, such as Width, falls through the switch and changes nothing. Label cases go
    /// through DrawnLabel, which throws if the wrapped visual has no drawn element.
    /// </summary>
    private void MapChangeToBaseType(string? propertyName = null)
    {
        // Cases match by name only. A change to an inherited WPF property with the same name, such
        // as UIElement.IsVisible or FrameworkElement.Tag, also enters the matching case. That case
        // reads this class's own dependency property, not the inherited one, and writes its value
        // again.
        switch (propertyName)
        {
            case nameof(Easing):
                _baseType.Easing = (Func<float, float>)GetValue(EasingProperty);
                break;
            case nameof(AnimationSpeed):
                _baseType.AnimationSpeed = (TimeSpan)GetValue(AnimationSpeedProperty);
                break;
            case nameof(ZIndex):
                _baseType.ZIndex = (int)GetValue(ZIndexProperty);
                break;
            case nameof(Tag):
                _baseType.Tag = GetValue(TagProperty);
                break;
            case nameof(IsVisible):
                _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                break;
            case nameof(Opacity):
                DrawnLabel.Opacity = (float)GetValue(OpacityProperty);
                break;
            case nameof(TransformOrigin):
                DrawnLabel.TransformOrigin = (LiveChartsCore.Drawing.LvcPoint)GetValue(TransformOriginProperty);
                break;
            case nameof(TranslateTransform):
                DrawnLabel.TranslateTransform = (LiveChartsCore.Drawing.LvcPoint)GetValue(TranslateTransformProperty);
                break;
            case nameof(RotateTransform):
                DrawnLabel.RotateTransform = (float)GetValue(RotateTransformProperty);
                break;
            case nameof(ScaleTransform):
                DrawnLabel.ScaleTransform = (LiveChartsCore.Drawing.LvcPoint)GetValue(ScaleTransformProperty);
                break;
            case nameof(SkewTransform):
                DrawnLabel.SkewTransform = (LiveChartsCore.Drawing.LvcPoint)GetValue(SkewTransformProperty);
                break;
            case nameof(DropShadow):
                DrawnLabel.DropShadow = (LiveChartsCore.Drawing.LvcDropShadow)GetValue(DropShadowProperty);
                break;
            case nameof(TextSize):
                DrawnLabel.TextSize = (float)GetValue(TextSizeProperty);
                break;
            case nameof(Background):
                DrawnLabel.Background = (LiveChartsCore.Drawing.LvcColor)GetValue(BackgroundProperty);
                break;
            case nameof(Padding):
                DrawnLabel.Padding = (LiveChartsCore.Drawing.Padding)GetValue(PaddingProperty);
                break;
            case nameof(MaxWidth):
                DrawnLabel.MaxWidth = (float)GetValue(MaxWidthProperty);
                break;
            case nameof(ClippingBounds):
                DrawnLabel.ClippingBounds = (LiveChartsCore.Drawing.LvcRectangle)GetValue(ClippingBoundsProperty);
                break;
            case nameof(VerticalAlign):
                DrawnLabel.VerticalAlign = (LiveChartsCore.Drawing.Align)GetValue(VerticalAlignProperty);
                break;
            case nameof(HorizontalAlign):
                DrawnLabel.HorizontalAlign = (LiveChartsCore.Drawing.Align)GetValue(HorizontalAlignProperty);
                break;
            case nameof(Text):
                DrawnLabel.Text = (string)GetValue(TextProperty);
                break;
            case nameof(X):
                DrawnLabel.X = (float)GetValue(XProperty);
                break;
            case nameof(Y):
                DrawnLabel.Y = (float)GetValue(YProperty);
                break;
            case nameof(Paint):
                DrawnLabel.Paint = (LiveChartsCore.Painting.Paint)GetValue(PaintProperty);
                break;
            case nameof(IsValid):
                DrawnLabel.IsValid = (bool)GetValue(IsValidProperty);
                break;
            case nameof(RemoveOnCompleted):
                DrawnLabel.RemoveOnCompleted = (bool)GetValue(RemoveOnCompletedProperty);
                break;
            case nameof(PointerDownCommand):
                // Subscribes at most once per instance. The name is recorded on the first change,
                // and later changes, including a change back to null, only update the stored
                // command, which the handler reads each time.
                if (_setCommands.Contains(nameof(PointerDownCommand))) break;
                _ = _setCommands.Add(nameof(PointerDownCommand));
                // The handler builds its parameters from the sender and event args. It runs the
                // current command only if one is set and CanExecute accepts those same parameters.
                // The subscription is never removed in this class.
                _baseType.PointerDown += (arg0, arg1) =>
                {
                    var parameters = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                    if (PointerDownCommand is null || !PointerDownCommand.CanExecute(parameters)) return;
                    PointerDownCommand.Execute(parameters);
                };
                break;
            case nameof(PropertyChangedCommand):
                // Same once-only hook as PointerDownCommand, here on the wrapped visual's
                // PropertyChanged event; the handler passes on whatever sender and args that event
                // carries.
                if (_setCommands.Contains(nameof(PropertyChangedCommand))) break;
                _ = _setCommands.Add(nameof(PropertyChangedCommand));
                _baseType.PropertyChanged += (arg0, arg1) =>
                {
                    var parameters = LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                    if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(parameters)) return;
                    PropertyChangedCommand.Execute(parameters);
                };
                break;
        }
    }

    /// <inheritdoc cref="ChartElement.Invalidate" />
    public void Invalidate(LiveChartsCore.Chart chart) => _baseType.Invalidate(chart);

    /// <inheritdoc cref="Visual.GetHitBox" />
    public LiveChartsCore.Drawing.LvcRectangle GetHitBox() => _baseType.GetHitBox();

    /// <inheritdoc cref="ChartElement.RemoveOldPaints" />
    public void RemoveOldPaints(LiveChartsCore.Kernel.Sketches.IChartView chart) => _baseType.RemoveOldPaints(chart);

    /// <inheritdoc cref="ChartElement.RemoveFromUI" />
    public void RemoveFromUI(LiveChartsCore.Chart chart) => _baseType.RemoveFromUI(chart);

    /// <summary>
    /// Explicit implementation, callable only through IInternalInteractable. It passes the args
    /// unchanged to the wrapped visual's implementation, which is where the PointerDown handlers
    /// added above are attached.
    /// </summary>
    void LiveChartsCore.VisualElements.IInternalInteractable.InvokePointerDown(LiveChartsCore.Kernel.Events.VisualElementEventArgs args) =>
        ((LiveChartsCore.VisualElements.IInternalInteractable)_baseType).InvokePointerDown(args);
}
