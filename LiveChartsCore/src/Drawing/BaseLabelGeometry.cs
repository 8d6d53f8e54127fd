using System.Collections.Generic;
using LiveChartsCore.Generators;
using LiveChartsCore.Motion;

namespace LiveChartsCore.Drawing;

/// <summary>
/// A text drawn at its position, aligned around it, with an animated size and background.
/// </summary>
public abstract class BaseLabelGeometry : DrawnGeometry
{
    private readonly FloatMotionProperty _textSizeMotionProperty = new(11f);
    private readonly ColorMotionProperty _backgroundMotionProperty = new(LvcColor.Empty);

    /// <summary>Gets or sets the text.</summary>
    public string Text { get; set; } = string.Empty;

    /// <summary>Gets or sets the text size in pixels.</summary>
    [MotionProperty]
    public float TextSize { get => _textSizeMotionProperty.GetMovement(this); set => _textSizeMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the color behind the text; empty draws none.</summary>
    [MotionProperty]
    public LvcColor Background { get => _backgroundMotionProperty.GetMovement(this); set => _backgroundMotionProperty.SetMovement(value, this); }

    /// <summary>Gets or sets the space around the text.</summary>
    public Padding Padding { get; set; } = new();

    /// <summary>Gets or sets where the text stands horizontally relative to X.</summary>
    public Align HorizontalAlign { get; set; } = Align.Middle;

    /// <summary>Gets or sets where the text stands vertically relative to Y.</summary>
    public Align VerticalAlign { get; set; } = Align.Middle;

    /// <summary>Gets or sets the line height, as a multiple of the text size.</summary>
    public float LineHeight { get; set; } = 1.45f;

    /// <summary>Gets or sets the width past which the text wraps.</summary>
    public float MaxWidth { get; set; } = float.MaxValue;

    /// <summary>The definitions of the label's properties, inherited ones included.</summary>
    public static new Dictionary<string, PropertyDefinition> PropertyDefinitions { get; } = Merge(new()
    {
        { nameof(TextSize), new(nameof(TextSize), typeof(float), g => ((BaseLabelGeometry)g).TextSize, (g, v) => ((BaseLabelGeometry)g).TextSize = v is float f ? f : 11f, g => ((BaseLabelGeometry)g)._textSizeMotionProperty) },
        { nameof(Background), new(nameof(Background), typeof(LvcColor), g => ((BaseLabelGeometry)g).Background, (g, v) => ((BaseLabelGeometry)g).Background = v is LvcColor c ? c : LvcColor.Empty, g => ((BaseLabelGeometry)g)._backgroundMotionProperty) },
    }, DrawnGeometry.PropertyDefinitions);

    /// <inheritdoc/>
    protected override Dictionary<string, PropertyDefinition> GetPropertyDefinitions() => PropertyDefinitions;
}
