/*
 * Checks how a series turns its values into chart points. Primitive numbers and ObservableValue
 * items map to an index and a value, and null or NaN become empty points. Any other model type
 * needs a Mapping delegate. Fetched points are reused per index and per chart. Each test wraps a
 * TestLineSeries in a KernelTestChart and calls Fetch with that chart.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using LiveChartsCore.Defaults;
using LiveChartsCore.Kernel;
using Xunit;

namespace LiveChartsCore.Tests.Kernel;

public class DataFactoryTests
{
    private sealed record City(string Name, double Population);

    [Fact]
    public void NumbersOfAnyPrimitiveTypeMapToIndexAndValueAndNullsAreGaps()
    {
        // Each numeric type is read as a double. The null at index 2 and the NaN at index 7 become
        // empty points that still hold their index, so the non-empty points sit at 0, 1, 3, 4, 5
        // and 6.
        var series = new TestLineSeries<object?>(1, 2.5, null, 4L, 3f, 2m, (short)7, double.NaN);
        var chart = KernelTestChart.Create(series);

        var points = series.Fetch(chart).ToArray();

        Assert.Equal(8, points.Length);
        Assert.Equal([0d, 1, 3, 4, 5, 6], points.Where(p => !p.IsEmpty).Select(p => p.SecondaryValue));
        Assert.Equal([1d, 2.5, 4, 3, 2, 7], points.Where(p => !p.IsEmpty).Select(p => p.PrimaryValue));
        Assert.True(points[2].IsEmpty);
        Assert.True(points[7].IsEmpty);
        // The point's context keeps the boxed original value, here a long rather than a double.
        Assert.Equal(4L, points[3].Context.DataSource);
    }

    [Fact]
    public void ObservableValueMapsItsValueAndItsChangesTellTheSeries()
    {
        var value = new ObservableValue(5);
        var values = new ObservableCollection<ObservableValue> { new(2), value, new(null) };
        var series = new TestLineSeries<ObservableValue>() { Values = values };
        var chart = KernelTestChart.Create(series);
        var changes = 0;
        // Only Values notifications are counted, so other property changes do not disturb the
        // totals.
        series.PropertyChanged += (_, e) => { if (e.PropertyName == nameof(series.Values)) changes++; };

        var points = series.Fetch(chart).ToArray();
        Assert.Equal(new Coordinate(1, 5).ToString(), points[1].Coordinate.ToString());
        Assert.True(points[2].IsEmpty);

        // Changing a watched item, adding an item and changing another item raise one Values
        // notification each, three in all.
        value.Value = 6;
        values.Add(new ObservableValue(1));
        values[0].Value = 3;
        Assert.Equal(3, changes);

        values.Remove(value);
        changes = 0;
        value.Value = 9;            // no longer in the values: not watched
        Assert.Equal(0, changes);

        series.Values = null;
        changes = 0;
        values[0].Value = 1;        // the old collection is let go
        Assert.Equal(0, changes);
    }

    [Fact]
    public void MappingTurnsAnyModelIntoACoordinateAndAnUnknownModelWithoutMappingFails()
    {
        var cities = new[] { new City("Tokyo", 9), new City("Lima", 4) };
        // Mapping receives the model and its index. Here X is the index times 10, so the two
        // points stand at 0 and 10 with the population as Y.
        var series = new TestLineSeries<City>(cities) { Mapping = (c, i) => new Coordinate(i * 10, c.Population) };
        var chart = KernelTestChart.Create(series);

        var points = series.Fetch(chart).ToArray();
        Assert.Equal([0d, 10], points.Select(p => p.SecondaryValue));
        Assert.Equal([9d, 4], points.Select(p => p.PrimaryValue));
        // The typed conversion gives back the model behind a point.
        Assert.Equal("Lima", series.ConvertToTypedChartPoint(points[1]).Model!.Name);

        series.Mapping = null;
        // With Mapping cleared, a non-primitive model throws NotSupportedException whose message
        // names the model type and Mapping. ToArray forces the enumeration so the throw happens
        // inside the lambda.
        var error = Assert.Throws<NotSupportedException>(() => series.Fetch(chart).ToArray());
        Assert.Contains(typeof(City).FullName!, error.Message);
        Assert.Contains("Mapping", error.Message);
    }

    [Fact]
    public void PointsAreKeptPerIndexAndPerChartAcrossFetches()
    {
        var values = new ObservableCollection<int> { 1, 2, 3 };
        var series = new TestLineSeries<int> { Values = values };
        var chart1 = KernelTestChart.Create(series);
        var chart2 = KernelTestChart.Create(series);

        var first = series.Fetch(chart1).ToArray();
        values[1] = 20;
        values.RemoveAt(2);
        var second = series.Fetch(chart1).ToArray();
        var other = series.Fetch(chart2).ToArray();

        Assert.Equal(2, second.Length);
        // After one item is edited and another removed, indices 0 and 1 keep their ChartPoint
        // instances and carry the new values. A second chart gets its own points, whose context
        // refers to that chart's view.
        Assert.Same(first[0], second[0]);
        Assert.Same(first[1], second[1]);
        Assert.Equal(20, second[1].PrimaryValue);
        Assert.NotSame(first[0], other[0]);
        Assert.Same(chart2.View, other[0].Context.Chart);
    }
}
