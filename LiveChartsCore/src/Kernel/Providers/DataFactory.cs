using System;
using System.Collections;
using System.Collections.Generic;
using LiveChartsCore.Defaults;
using LiveChartsCore.Kernel.Sketches;

namespace LiveChartsCore.Kernel.Providers;

/// <summary>
/// Turns a series' values into chart points: one point per index and chart, kept across measures
/// so its shapes move instead of being drawn again. A model is mapped by the series' mapping when
/// it has one, else by its runtime type (numbers, <see cref="ObservableValue"/>,
/// <see cref="ObservablePoint"/>); a null is a gap.
/// </summary>
public class DataFactory<TModel>
{
    private readonly Dictionary<IChartView, List<ChartPoint>> _byChart = [];

    /// <summary>
    /// Gets the points of the series' values on the chart, in index order; points of indexes the
    /// values no longer have are dropped.
    /// </summary>
    public virtual IEnumerable<ChartPoint> Fetch(ISeries series, Chart chart, Func<TModel, int, Coordinate>? mapping)
    {
        var view = chart.View;
        if (!_byChart.TryGetValue(view, out var points)) _byChart[view] = points = [];

        var index = 0;
        if (series.Values is not null)
        {
            foreach (var model in series.Values)
            {
                ChartPoint point;
                if (index < points.Count)
                {
                    point = points[index];
                    point.Context.DataSource = model;
                }
                else
                {
                    point = new ChartPoint(view, series, model, index);
                    points.Add(point);
                }
                point.Coordinate = Map(model, index, mapping);
                index++;
            }
        }
        if (points.Count > index) points.RemoveRange(index, points.Count - index);
        return points.ToArray();
    }

    /// <summary>Gets the points the last fetch made for the chart.</summary>
    public IReadOnlyList<ChartPoint> GetPoints(IChartView chart) =>
        _byChart.TryGetValue(chart, out var points) ? points : [];

    /// <summary>Forgets the points of a chart.</summary>
    public void DisposePoints(IChartView chart) => _ = _byChart.Remove(chart);

    /// <summary>Forgets the points of every chart.</summary>
    public void DisposePoints() => _byChart.Clear();

    /// <summary>Maps a model at an index to a coordinate.</summary>
    /// <exception cref="NotSupportedException">The model's type has no known mapping and no mapping is given.</exception>
    protected virtual Coordinate Map(object? model, int index, Func<TModel, int, Coordinate>? mapping)
    {
        if (model is null) return Coordinate.Empty;
        if (mapping is not null) return mapping((TModel)model, index);
        return model switch
        {
            double d => double.IsNaN(d) ? Coordinate.Empty : new Coordinate(index, d),
            float f => float.IsNaN(f) ? Coordinate.Empty : new Coordinate(index, f),
            int i => new Coordinate(index, i),
            long l => new Coordinate(index, l),
            short s => new Coordinate(index, s),
            byte b => new Coordinate(index, b),
            sbyte sb => new Coordinate(index, sb),
            uint ui => new Coordinate(index, ui),
            ulong ul => new Coordinate(index, ul),
            ushort us => new Coordinate(index, us),
            decimal m => new Coordinate(index, (double)m),
            ObservableValue v => v.Value is double value ? new Coordinate(index, value) : Coordinate.Empty,
            ObservablePoint p => p.X is double x && p.Y is double y ? new Coordinate(x, y) : Coordinate.Empty,
            _ => throw new NotSupportedException(
                $"A series can not turn a {model.GetType().FullName} into a chart point. Set the series' Mapping " +
                $"(a Func<{typeof(TModel).Name}, int, Coordinate>) or use numbers, ObservableValue or ObservablePoint values.")
        };
    }
}
