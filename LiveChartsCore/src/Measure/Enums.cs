namespace LiveChartsCore.Measure;

/// <summary>Where a data label stands relative to its point.</summary>
public enum DataLabelsPosition
{
    /// <summary>Centred on the point.</summary>
    Middle,
    /// <summary>Above the point.</summary>
    Top,
    /// <summary>Below the point.</summary>
    Bottom,
    /// <summary>Left of the point.</summary>
    Left,
    /// <summary>Right of the point.</summary>
    Right,
    /// <summary>At the start of the shape, where it leaves the pivot.</summary>
    Start,
    /// <summary>At the end of the shape, away from the pivot.</summary>
    End,
    /// <summary>Outside a pie slice.</summary>
    Outer,
    /// <summary>At the centre of a pie chart.</summary>
    ChartCenter
}

/// <summary>What a series is clipped to.</summary>
public enum ClipMode
{
    /// <summary>Nothing is clipped.</summary>
    None,
    /// <summary>Clipped to the draw margin on the X axis only.</summary>
    X,
    /// <summary>Clipped to the draw margin on the Y axis only.</summary>
    Y,
    /// <summary>Clipped to the draw margin.</summary>
    XY
}

/// <summary>Which side of the draw margin an axis stands on.</summary>
public enum AxisPosition
{
    /// <summary>Bottom for an X axis, left for a Y axis.</summary>
    Start,
    /// <summary>Top for an X axis, right for a Y axis.</summary>
    End
}

/// <summary>The direction an axis scales.</summary>
public enum AxisOrientation
{
    /// <summary>Not measured yet.</summary>
    Unknown,
    /// <summary>Horizontal.</summary>
    X,
    /// <summary>Vertical.</summary>
    Y
}

/// <summary>How the points under the pointer are found.</summary>
public enum FindingStrategy
{
    /// <summary>The series chooses: X for column-like series, both for others.</summary>
    Automatic,
    /// <summary>Points whose shape contains the pointer, compared on both axes.</summary>
    CompareAll,
    /// <summary>Points whose shape spans the pointer's X.</summary>
    CompareOnlyX,
    /// <summary>Points whose shape spans the pointer's Y.</summary>
    CompareOnlyY,
    /// <summary>Like <see cref="CompareAll"/>, keeping only the closest point of each series.</summary>
    CompareAllTakeClosest,
    /// <summary>Like <see cref="CompareOnlyX"/>, keeping only the closest point of each series.</summary>
    CompareOnlyXTakeClosest,
    /// <summary>Like <see cref="CompareOnlyY"/>, keeping only the closest point of each series.</summary>
    CompareOnlyYTakeClosest,
    /// <summary>Only points whose drawn shape contains the pointer.</summary>
    ExactMatch,
    /// <summary>Like <see cref="ExactMatch"/>, keeping only the closest point of each series.</summary>
    ExactMatchTakeClosest
}

/// <summary>What the points are being found for.</summary>
public enum FindPointFor
{
    /// <summary>A pointer move (hover).</summary>
    HoverEvent,
    /// <summary>A pointer press.</summary>
    PointerDownEvent,
    /// <summary>The tooltip.</summary>
    Tooltip
}

/// <summary>Where the legend stands.</summary>
public enum LegendPosition
{
    /// <summary>No legend.</summary>
    Hidden,
    /// <summary>Above the chart.</summary>
    Top,
    /// <summary>Left of the chart.</summary>
    Left,
    /// <summary>Right of the chart.</summary>
    Right,
    /// <summary>Below the chart.</summary>
    Bottom
}

/// <summary>Where the tooltip stands.</summary>
public enum TooltipPosition
{
    /// <summary>No tooltip.</summary>
    Hidden,
    /// <summary>The chart chooses.</summary>
    Auto,
    /// <summary>Above the points.</summary>
    Top,
    /// <summary>Below the points.</summary>
    Bottom,
    /// <summary>Left of the points.</summary>
    Left,
    /// <summary>Right of the points.</summary>
    Right,
    /// <summary>Centred on the points.</summary>
    Center
}

/// <summary>The unit of a visual element's location.</summary>
public enum MeasureUnit
{
    /// <summary>Pixels from the control's top-left corner.</summary>
    Pixels,
    /// <summary>Chart values, scaled by the element's axes.</summary>
    ChartValues
}
