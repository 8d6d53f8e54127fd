/*
 * Registers the WPF dependency properties that mirror the wrapped DrawnLabelVisual and its label
 * geometry, so they can be set, styled and bound in XAML. Each registration takes its default from
 * one of two static instances built here: the five visual-level properties (Easing,
 * AnimationSpeed, ZIndex, Tag, IsVisible) from a fresh DrawnLabelVisual, and the label properties
 * from a fresh LabelGeometry. These defaults are read once, when the type is initialized. No
 * registration has a change callback, so a new value reaches the wrapped object only through the
 * class's OnPropertyChanged override, which passes the property name to MapChangeToBaseType.
 */
using System;
using System.Windows;

namespace LiveChartsCore.SkiaSharpView.WPF;

public partial class XamlDrawnLabelVisual
{
    /// <summary>
    /// Template for the label defaults. Its two align properties are set to Start after
    /// construction, so VerticalAlign and HorizontalAlign default to Start whatever the
    /// LabelGeometry constructor sets; every other label default is the constructor's value. It
    /// must stay above the registrations, because static field initializers in one file run in
    /// textual order. Moved below them, it would still be null when they read from it, and type
    /// initialization would throw. WPF raises no change when a property is set to the value it
    /// already has, so setting one to this default before any other value never reaches the wrapped
    /// label.
    /// </summary>
    private static readonly Drawing.Geometries.LabelGeometry _defaultDrawnLabel = new()
    {
        HorizontalAlign = LiveChartsCore.Drawing.Align.Start,
        VerticalAlign = LiveChartsCore.Drawing.Align.Start
    };
    /// <summary>
    /// Source of the defaults for the five visual-level properties. It is only read during
    /// registration, and it must likewise stay above the registrations that read it. Each default
    /// is one shared value, so a reference-type default such as its Easing delegate is the same
    /// object for every XamlDrawnLabelVisual that has not set its own.
    /// </summary>
    private static readonly VisualElements.DrawnLabelVisual _defaultDrawnLabelVisual = new();

    /// <summary>
    /// The easing property
    /// </summary>
    public static readonly DependencyProperty EasingProperty = DependencyProperty.Register(
        nameof(Easing), typeof(Func<float, float>), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabelVisual.Easing));

    /// <summary>
    /// The animation speed property
    /// </summary>
    public static readonly DependencyProperty AnimationSpeedProperty = DependencyProperty.Register(
        nameof(AnimationSpeed), typeof(TimeSpan), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabelVisual.AnimationSpeed));

    /// <summary>
    /// The z index property
    /// </summary>
    public static readonly DependencyProperty ZIndexProperty = DependencyProperty.Register(
        nameof(ZIndex), typeof(int), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabelVisual.ZIndex));

    /// <summary>
    /// The tag property
    /// </summary>
    public static readonly DependencyProperty TagProperty = DependencyProperty.Register(
        nameof(Tag), typeof(object), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabelVisual.Tag));

    /// <summary>
    /// The is visible property
    /// </summary>
    public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register(
        nameof(IsVisible), typeof(bool), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabelVisual.IsVisible));

    /// <summary>
    /// The opacity property
    /// </summary>
    public static readonly DependencyProperty OpacityProperty = DependencyProperty.Register(
        nameof(Opacity), typeof(float), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.Opacity));

    /// <summary>
    /// The transform origin property
    /// </summary>
    public static readonly DependencyProperty TransformOriginProperty = DependencyProperty.Register(
        nameof(TransformOrigin), typeof(LiveChartsCore.Drawing.LvcPoint), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.TransformOrigin));

    /// <summary>
    /// The translate transform property
    /// </summary>
    public static readonly DependencyProperty TranslateTransformProperty = DependencyProperty.Register(
        nameof(TranslateTransform), typeof(LiveChartsCore.Drawing.LvcPoint), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.TranslateTransform));

    /// <summary>
    /// The rotate transform property
    /// </summary>
    public static readonly DependencyProperty RotateTransformProperty = DependencyProperty.Register(
        nameof(RotateTransform), typeof(float), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.RotateTransform));

    /// <summary>
    /// The scale transform property
    /// </summary>
    public static readonly DependencyProperty ScaleTransformProperty = DependencyProperty.Register(
        nameof(ScaleTransform), typeof(LiveChartsCore.Drawing.LvcPoint), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.ScaleTransform));

    /// <summary>
    /// The skew transform property
    /// </summary>
    public static readonly DependencyProperty SkewTransformProperty = DependencyProperty.Register(
        nameof(SkewTransform), typeof(LiveChartsCore.Drawing.LvcPoint), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.SkewTransform));

    /// <summary>
    /// The drop shadow property
    /// </summary>
    public static readonly DependencyProperty DropShadowProperty = DependencyProperty.Register(
        nameof(DropShadow), typeof(LiveChartsCore.Drawing.LvcDropShadow), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.DropShadow));

    /// <summary>
    /// The text size property
    /// </summary>
    public static readonly DependencyProperty TextSizeProperty = DependencyProperty.Register(
        nameof(TextSize), typeof(float), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.TextSize));

    /// <summary>
    /// The background property
    /// </summary>
    public static readonly DependencyProperty BackgroundProperty = DependencyProperty.Register(
        nameof(Background), typeof(LiveChartsCore.Drawing.LvcColor), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.Background));

    /// <summary>
    /// The padding property
    /// </summary>
    public static readonly DependencyProperty PaddingProperty = DependencyProperty.Register(
        nameof(Padding), typeof(LiveChartsCore.Drawing.Padding), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.Padding));

    /// <summary>
    /// The max width property
    /// </summary>
    public static readonly DependencyProperty MaxWidthProperty = DependencyProperty.Register(
        nameof(MaxWidth), typeof(float), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.MaxWidth));

    /// <summary>
    /// The has transform property
    /// </summary>
    public static readonly DependencyProperty HasTransformProperty = DependencyProperty.Register(
        nameof(HasTransform), typeof(bool), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.HasTransform));

    /// <summary>
    /// The clipping bounds property
    /// </summary>
    public static readonly DependencyProperty ClippingBoundsProperty = DependencyProperty.Register(
        nameof(ClippingBounds), typeof(LiveChartsCore.Drawing.LvcRectangle), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.ClippingBounds));

    /// <summary>
    /// The vertical align property
    /// </summary>
    public static readonly DependencyProperty VerticalAlignProperty = DependencyProperty.Register(
        nameof(VerticalAlign), typeof(LiveChartsCore.Drawing.Align), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.VerticalAlign));

    /// <summary>
    /// The horizontal align property
    /// </summary>
    public static readonly DependencyProperty HorizontalAlignProperty = DependencyProperty.Register(
        nameof(HorizontalAlign), typeof(LiveChartsCore.Drawing.Align), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.HorizontalAlign));

    /// <summary>
    /// The text property
    /// </summary>
    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
        nameof(Text), typeof(string), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.Text));

    /// <summary>
    /// The x property
    /// </summary>
    public static readonly DependencyProperty XProperty = DependencyProperty.Register(
        nameof(X), typeof(float), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.X));

    /// <summary>
    /// The y property
    /// </summary>
    public static readonly DependencyProperty YProperty = DependencyProperty.Register(
        nameof(Y), typeof(float), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.Y));

    /// <summary>
    /// The paint property
    /// </summary>
    public static readonly DependencyProperty PaintProperty = DependencyProperty.Register(
        nameof(Paint), typeof(LiveChartsCore.Painting.Paint), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.Paint));

    /// <summary>
    /// The is valid property
    /// </summary>
    public static readonly DependencyProperty IsValidProperty = DependencyProperty.Register(
        nameof(IsValid), typeof(bool), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.IsValid));

    /// <summary>
    /// The remove on completed property
    /// </summary>
    public static readonly DependencyProperty RemoveOnCompletedProperty = DependencyProperty.Register(
        nameof(RemoveOnCompleted), typeof(bool), typeof(XamlDrawnLabelVisual), new PropertyMetadata(
            _defaultDrawnLabel.RemoveOnCompleted));
}
