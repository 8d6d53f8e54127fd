using System;
using LiveChartsCore.Defaults;
using LiveChartsCore.Kernel;

namespace AvaloniaSample;

/// <summary>Values of the series samples that plain numbers can not write in XAML.</summary>
public static class SeriesSamples
{
    /// <summary>Gets the scatter sample: points at X and Y.</summary>
    public static ObservablePoint[] Points { get; } =
    [
        new(1, 4), new(2, 7), new(3, 3), new(4, 8), new(5, 5), new(6, 9), new(7, 6), new(8, 2)
    ];

    /// <summary>Gets the box sample: maximum, third quartile, first quartile, minimum and median of each box.</summary>
    public static double[][] Boxes { get; } =
    [
        [10, 8, 5, 2, 7], [12, 9, 6, 4, 7.5], [9, 7, 3, 1, 5], [11, 10, 7, 5, 8]
    ];

    /// <summary>Gets the mapping of a box sample (an array of five values) to its coordinate.</summary>
    public static Func<object, int, Coordinate> BoxMapping { get; } =
        (model, index) => model is double[] v ? new Coordinate(index, v[0], v[1], v[2], v[3], v[4]) : Coordinate.Empty;
}
