/*
 * Exposes the wrapped visual's members as CLR properties for XAML and code. Each setter shown only
 * calls SetValue, which raises OnPropertyChanged and, through MapChangeToBaseType, copies the
 * value onto the wrapped visual or its label geometry. Each getter reads back from those objects
 * rather than from the dependency property store. A value written straight to the wrapped objects
 * therefore shows in the getter but not in GetValue or bindings. The explicit interface members
 * hand the wrapped visual to chart code that asks for the element source or the wrapped object.
 */
using System;

namespace LiveChartsCore.SkiaSharpView.WPF;

public partial class XamlDrawnLabelVisual
{
    /// <inheritdoc cref="LiveChartsCore.Kernel.IChartElement.ChartElementSource"/>
    LiveChartsCore.Kernel.ChartElement LiveChartsCore.Kernel.IChartElement.ChartElementSource => ((LiveChartsCore.Kernel.IChartElement)_baseType).ChartElementSource;

    /// <inheritdoc cref="LiveChartsCore.Generators.IXamlWrapper{TBaseType}.WrappedObject" />
    LiveChartsCore.SkiaSharpView.VisualElements.DrawnLabelVisual LiveChartsCore.Generators.IXamlWrapper<LiveChartsCore.SkiaSharpView.VisualElements.DrawnLabelVisual>.WrappedObject => _baseType;

    /// <inheritdoc cref="VisualElements.DrawnLabelVisual.Label" />
    public Drawing.Geometries.LabelGeometry Label => _baseType.Label;

    /// <inheritdoc cref="Visual.DrawnElement" />
    public LiveChartsCore.Drawing.IDrawnElement DrawnElement => _baseType.DrawnElement;

    /// <inheritdoc cref="Visual.Easing" />
    public Func<float, float> Easing
    {
        // Reads the wrapped visual, not GetValue. Right after a set it already returns the new
        // value, because SetValue raises OnPropertyChanged synchronously and the value is copied
        // there.
        get => _baseType.Easing;
        // Setting the value the dependency property already holds raises no change, so nothing is
        // copied; a null easing is copied as is.
        set => SetValue(EasingProperty, value);
    }

    /// <inheritdoc cref="Visual.AnimationSpeed" />
    public TimeSpan AnimationSpeed
    {
        get => _baseType.AnimationSpeed;
        set => SetValue(AnimationSpeedProperty, value);
    }

    /// <inheritdoc cref="Visual.ZIndex" />
    public int ZIndex
    {
        get => _baseType.ZIndex;
        set => SetValue(ZIndexProperty, value);
    }

    /// <inheritdoc cref="Visual.Tag" />
    public object Tag
    {
        get => _baseType.Tag;
        set => SetValue(TagProperty, value);
    }

    /// <inheritdoc cref="Visual.IsVisible" />
    public bool IsVisible
    {
        get => _baseType.IsVisible;
        set => SetValue(IsVisibleProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.Opacity" />
    public float Opacity
    {
        // Getters on label properties go through DrawnLabel. They throw if the wrapped visual has
        // no drawn element, even though GetValue on the dependency property could still be read.
        get => DrawnLabel.Opacity;
        set => SetValue(OpacityProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.TransformOrigin" />
    [System.ComponentModel.TypeConverter(typeof(TypeConverters.PointTypeConverter))]
    public LiveChartsCore.Drawing.LvcPoint TransformOrigin
    {
        // The converter attribute lets XAML give this point as a string; the same holds for the
        // other properties carrying a converter attribute.
        get => DrawnLabel.TransformOrigin;
        set => SetValue(TransformOriginProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.TranslateTransform" />
    [System.ComponentModel.TypeConverter(typeof(TypeConverters.PointTypeConverter))]
    public LiveChartsCore.Drawing.LvcPoint TranslateTransform
    {
        get => DrawnLabel.TranslateTransform;
        set => SetValue(TranslateTransformProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.RotateTransform" />
    public float RotateTransform
    {
        get => DrawnLabel.RotateTransform;
        set => SetValue(RotateTransformProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.ScaleTransform" />
    [System.ComponentModel.TypeConverter(typeof(TypeConverters.PointTypeConverter))]
    public LiveChartsCore.Drawing.LvcPoint ScaleTransform
    {
        get => DrawnLabel.ScaleTransform;
        set => SetValue(ScaleTransformProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.SkewTransform" />
    [System.ComponentModel.TypeConverter(typeof(TypeConverters.PointTypeConverter))]
    public LiveChartsCore.Drawing.LvcPoint SkewTransform
    {
        get => DrawnLabel.SkewTransform;
        set => SetValue(SkewTransformProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.DropShadow" />
    public LiveChartsCore.Drawing.LvcDropShadow DropShadow
    {
        get => DrawnLabel.DropShadow;
        set => SetValue(DropShadowProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.TextSize" />
    public float TextSize
    {
        get => DrawnLabel.TextSize;
        set => SetValue(TextSizeProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.Background" />
    [System.ComponentModel.TypeConverter(typeof(TypeConverters.HexToLvcColorTypeConverter))]
    public LiveChartsCore.Drawing.LvcColor Background
    {
        get => DrawnLabel.Background;
        set => SetValue(BackgroundProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.Padding" />
    [System.ComponentModel.TypeConverter(typeof(TypeConverters.PaddingTypeConverter))]
    public LiveChartsCore.Drawing.Padding Padding
    {
        get => DrawnLabel.Padding;
        set => SetValue(PaddingProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.MaxWidth" />
    public float MaxWidth
    {
        get => DrawnLabel.MaxWidth;
        set => SetValue(MaxWidthProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.HasTransform" />
    public bool HasTransform
    {
        get => DrawnLabel.HasTransform;
        set => SetValue(HasTransformProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.ClippingBounds" />
    public LiveChartsCore.Drawing.LvcRectangle ClippingBounds
    {
        get => DrawnLabel.ClippingBounds;
        set => SetValue(ClippingBoundsProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.VerticalAlign" />
    public LiveChartsCore.Drawing.Align VerticalAlign
    {
        get => DrawnLabel.VerticalAlign;
        set => SetValue(VerticalAlignProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.HorizontalAlign" />
    public LiveChartsCore.Drawing.Align HorizontalAlign
    {
        get => DrawnLabel.HorizontalAlign;
        set => SetValue(HorizontalAlignProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.Text" />
    public string Text
    {
        // Null is accepted: the Text case uses a plain cast and writes the stored value unchanged.
        get => DrawnLabel.Text;
        set => SetValue(TextProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.X" />
    public float X
    {
        get => DrawnLabel.X;
        set => SetValue(XProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.Y" />
    public float Y
    {
        get => DrawnLabel.Y;
        set => SetValue(YProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.Paint" />
    [System.ComponentModel.TypeConverter(typeof(TypeConverters.HexToPaintTypeConverter))]
    public LiveChartsCore.Painting.Paint Paint
    {
        // Setting this replaces the label's paint object. The registered default is the template
        // label's Paint, one shared value for all instances that have not set their own.
        get => DrawnLabel.Paint;
        set => SetValue(PaintProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.IsValid" />
    public bool IsValid
    {
        get => DrawnLabel.IsValid;
        set => SetValue(IsValidProperty, value);
    }

    /// <inheritdoc cref="DrawnLabel.RemoveOnCompleted" />
    public bool RemoveOnCompleted
    {
        get => DrawnLabel.RemoveOnCompleted;
        set => SetValue(RemoveOnCompletedProperty, value);
    }
}
