using LiveChartsCore.Drawing;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.SkiaSharpView.Drawing.Geometries;
using LiveChartsCore.Kernel;
using LiveChartsCore.Measure;
using LiveChartsCore.Painting;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Markup.Xaml;
using System.Windows.Input;
using System.ComponentModel;

namespace LiveChartsCore.SkiaSharpView.Avalonia {
    /// <summary>
    /// The axis base class.
    /// Implements <see cref="ICartesianAxis"/>
    /// </summary>
    [global::LiveChartsCore.Generators.XamlClass(typeof(global::LiveChartsCore.SkiaSharpView.Axis), GenerateBaseTypeDeclaration = false, PropertyChangeMap = "MinLimit{=}MinLimitMap{,}MaxLimit{=}MaxLimitMap")]
    public abstract class BaseXamlAxis<
        [global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicMethods | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicConstructors | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicMethods | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.NonPublicConstructors)]
        T
        > : Control, global::LiveChartsCore.Kernel.Sketches.ICartesianAxis, global::LiveChartsCore.Generators.IXamlWrapper<global::LiveChartsCore.SkiaSharpView.Axis> where T : global::LiveChartsCore.SkiaSharpView.Axis {

            private static readonly Dictionary<Type, Func<object>> _defaults =
                new()
                {
                    [typeof(Axis)] = static () => new Axis(),
                    [typeof(DateTimeAxis)] = static () => new DateTimeAxis(TimeSpan.FromDays(1), date => date.ToString("d")),
                    [typeof(TimeSpanAxis)] = static () => new TimeSpanAxis(TimeSpan.FromMilliseconds(1), date => $"{date:fff}ms"),
                    [typeof(LogarithmicAxis)] = static () => new LogarithmicAxis(10)
                };

            internal static T _defaultAxis = (T)_defaults[typeof(T)]();

            private readonly T _baseType = (T)_defaults[typeof(T)]();

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.Name" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<string> AxisNameProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, string>(
                    nameof(AxisName),
                    _defaultAxis.Name,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.NameTextSize" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double> NameTextSizeProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double>(
                    nameof(NameTextSize),
                    _defaultAxis.NameTextSize,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.NamePadding" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<Padding> NamePaddingProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, Padding>(
                    nameof(NamePadding),
                    _defaultAxis.NamePadding,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.LabelsAlignment" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<Align?> LabelsAlignmentProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, Align?>(
                    nameof(LabelsAlignment),
                    _defaultAxis.LabelsAlignment,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.Padding" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<Padding> PaddingProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, Padding>(
                    nameof(Padding),
                    _defaultAxis.Padding,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.LabelsDensity" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<float> LabelsDensityProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, float>(
                    nameof(LabelsDensity),
                    _defaultAxis.LabelsDensity,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.Labeler" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<Func<double, string>> LabelerProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, Func<double, string>>(
                    nameof(Labeler),
                    _defaultAxis.Labeler,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.MinStep" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double> MinStepProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double>(
                    nameof(MinStep),
                    _defaultAxis.MinStep,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.ForceStepToMin" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> ForceStepToMinProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(ForceStepToMin),
                    _defaultAxis.ForceStepToMin,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.MinSeparators" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<int> MinSeparatorsProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, int>(
                    nameof(MinSeparators),
                    _defaultAxis.MinSeparators,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.MinLimit" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double?> MinLimitProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double?>(
                    nameof(MinLimit),
                    _defaultAxis.MinLimit,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.MaxLimit" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double?> MaxLimitProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double?>(
                    nameof(MaxLimit),
                    _defaultAxis.MaxLimit,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.UnitWidth" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double> UnitWidthProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double>(
                    nameof(UnitWidth),
                    _defaultAxis.UnitWidth,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.Position" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<AxisPosition> PositionProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, AxisPosition>(
                    nameof(Position),
                    _defaultAxis.Position,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.LabelsRotation" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double> LabelsRotationProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double>(
                    nameof(LabelsRotation),
                    _defaultAxis.LabelsRotation,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.TextSize" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double> TextSizeProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double>(
                    nameof(TextSize),
                    _defaultAxis.TextSize,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.Labels" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<IList<string>> LabelsProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, IList<string>>(
                    nameof(Labels),
                    _defaultAxis.Labels,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.ShowSeparatorLines" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> ShowSeparatorLinesProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(ShowSeparatorLines),
                    _defaultAxis.ShowSeparatorLines,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.CustomSeparators" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<IEnumerable<double>?> CustomSeparatorsProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, IEnumerable<double>?>(
                    nameof(CustomSeparators),
                    _defaultAxis.CustomSeparators,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.IsInverted" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> IsInvertedProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(IsInverted),
                    _defaultAxis.IsInverted,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.SeparatorsAtCenter" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> SeparatorsAtCenterProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(SeparatorsAtCenter),
                    _defaultAxis.SeparatorsAtCenter,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.TicksAtCenter" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> TicksAtCenterProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(TicksAtCenter),
                    _defaultAxis.TicksAtCenter,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.NamePaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> NamePaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(NamePaint),
                    _defaultAxis.NamePaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.LabelsPaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> LabelsPaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(LabelsPaint),
                    _defaultAxis.LabelsPaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.SeparatorsPaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> SeparatorsPaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(SeparatorsPaint),
                    _defaultAxis.SeparatorsPaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.SubseparatorsPaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> SubseparatorsPaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(SubseparatorsPaint),
                    _defaultAxis.SubseparatorsPaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.SubseparatorsCount" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<int> SubseparatorsCountProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, int>(
                    nameof(SubseparatorsCount),
                    _defaultAxis.SubseparatorsCount,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.DrawTicksPath" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> DrawTicksPathProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(DrawTicksPath),
                    _defaultAxis.DrawTicksPath,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.TicksPaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> TicksPaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(TicksPaint),
                    _defaultAxis.TicksPaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.SubticksPaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> SubticksPaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(SubticksPaint),
                    _defaultAxis.SubticksPaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.ZeroPaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> ZeroPaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(ZeroPaint),
                    _defaultAxis.ZeroPaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.CrosshairPaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> CrosshairPaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(CrosshairPaint),
                    _defaultAxis.CrosshairPaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.CrosshairLabelsPaint" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<global::LiveChartsCore.Painting.Paint?> CrosshairLabelsPaintProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, global::LiveChartsCore.Painting.Paint?>(
                    nameof(CrosshairLabelsPaint),
                    _defaultAxis.CrosshairLabelsPaint,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.CrosshairLabelsBackground" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<LvcColor?> CrosshairLabelsBackgroundProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, LvcColor?>(
                    nameof(CrosshairLabelsBackground),
                    _defaultAxis.CrosshairLabelsBackground,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.CrosshairPadding" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<Padding> CrosshairPaddingProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, Padding>(
                    nameof(CrosshairPadding),
                    _defaultAxis.CrosshairPadding,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.CrosshairSnapEnabled" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> CrosshairSnapEnabledProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(CrosshairSnapEnabled),
                    _defaultAxis.CrosshairSnapEnabled,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.AnimationsSpeed" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<TimeSpan?> AnimationsSpeedProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, TimeSpan?>(
                    nameof(AnimationsSpeed),
                    _defaultAxis.AnimationsSpeed,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.EasingFunction" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<Func<float, float>?> EasingFunctionProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, Func<float, float>?>(
                    nameof(EasingFunction),
                    _defaultAxis.EasingFunction,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.MinZoomDelta" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double?> MinZoomDeltaProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double?>(
                    nameof(MinZoomDelta),
                    _defaultAxis.MinZoomDelta,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.BouncingDistance" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<double> BouncingDistanceProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, double>(
                    nameof(BouncingDistance),
                    _defaultAxis.BouncingDistance,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.InLineNamePlacement" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> InLineNamePlacementProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(InLineNamePlacement),
                    _defaultAxis.InLineNamePlacement,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="global::LiveChartsCore.SkiaSharpView.Axis.SharedWith" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<IEnumerable<ICartesianAxis>?> SharedWithProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, IEnumerable<ICartesianAxis>?>(
                    nameof(SharedWith),
                    _defaultAxis.SharedWith,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="ChartElement.Tag" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<object?> TagProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, object?>(
                    nameof(Tag),
                    _defaultAxis.Tag,
                    inherits: true);

            /// <summary>
            /// Avalonia style property definition for the <see cref="ChartElement.IsVisible" /> property.
            /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
            /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
            /// </summary>
            public static readonly global::Avalonia.AvaloniaProperty<bool> IsVisibleProperty =
                AvaloniaProperty.Register<BaseXamlAxis<T>, bool>(
                    nameof(IsVisible),
                    _defaultAxis.IsVisible,
                    inherits: true);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.Name" />
        global::System.String global::LiveChartsCore.Kernel.Sketches.IPlane.Name {
            get => _baseType.Name;
            set => _baseType.Name = value;
        }

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.MinLimit" />
        global::System.Nullable<global::System.Double> global::LiveChartsCore.Kernel.Sketches.IPlane.MinLimit {
            get => _baseType.MinLimit;
            set => _baseType.MinLimit = value;
        }

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.MaxLimit" />
        global::System.Nullable<global::System.Double> global::LiveChartsCore.Kernel.Sketches.IPlane.MaxLimit {
            get => _baseType.MaxLimit;
            set => _baseType.MaxLimit = value;
        }

        private void MinLimitMap(object? value) {
            _baseType.MinLimit = (double?)value;
        }
        private void MaxLimitMap(object? value) {
            _baseType.MaxLimit = (double?)value;
        }

        /// <inheritdoc cref="global::LiveChartsCore.Generators.IXamlWrapper{T}.WrappedObject" />
        global::LiveChartsCore.SkiaSharpView.Axis global::LiveChartsCore.Generators.IXamlWrapper<global::LiveChartsCore.SkiaSharpView.Axis>.WrappedObject => _baseType;

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.Xo" />
        global::System.Single global::LiveChartsCore.Kernel.Sketches.ICartesianAxis.Xo {
            get => _baseType.Xo;
            set => _baseType.Xo = value;
        }

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.Yo" />
        global::System.Single global::LiveChartsCore.Kernel.Sketches.ICartesianAxis.Yo {
            get => _baseType.Yo;
            set => _baseType.Yo = value;
        }

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.Size" />
        global::LiveChartsCore.Drawing.LvcSize global::LiveChartsCore.Kernel.Sketches.ICartesianAxis.Size {
            get => _baseType.Size;
            set => _baseType.Size = value;
        }

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.LabelsDesiredSize" />
        global::LiveChartsCore.Drawing.LvcRectangle global::LiveChartsCore.Kernel.Sketches.ICartesianAxis.LabelsDesiredSize {
            get => _baseType.LabelsDesiredSize;
            set => _baseType.LabelsDesiredSize = value;
        }

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.PossibleMaxLabelSize" />
        global::LiveChartsCore.Drawing.LvcSize global::LiveChartsCore.Kernel.Sketches.ICartesianAxis.PossibleMaxLabelSize => _baseType.PossibleMaxLabelSize;

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.NameDesiredSize" />
        global::LiveChartsCore.Drawing.LvcRectangle global::LiveChartsCore.Kernel.Sketches.ICartesianAxis.NameDesiredSize {
            get => _baseType.NameDesiredSize;
            set => _baseType.NameDesiredSize = value;
        }

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.DataBounds" />
        public global::LiveChartsCore.Measure.Bounds DataBounds => _baseType.DataBounds;

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.VisibleDataBounds" />
        public global::LiveChartsCore.Measure.Bounds VisibleDataBounds => _baseType.VisibleDataBounds;

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.MotionMinLimit" />
        double global::LiveChartsCore.Kernel.Sketches.IPlane.MotionMinLimit => _baseType.MotionMinLimit;

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.MotionMaxLimit" />
        double global::LiveChartsCore.Kernel.Sketches.IPlane.MotionMaxLimit => _baseType.MotionMaxLimit;

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.Orientation" />
        public global::LiveChartsCore.Measure.AxisOrientation Orientation => _baseType.Orientation;

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.ChartElementSource" />
        LiveChartsCore.Kernel.ChartElement global::LiveChartsCore.Kernel.IChartElement.ChartElementSource => _baseType.ChartElementSource;

        /// <summary>
        /// Gets or sets the <see cref="AxisName"/> avalonia style property the the axis.
        /// </summary>
        public global::System.String AxisName {
            get => (string)_baseType.Name;
            set => SetValue(AxisNameProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="NameTextSize"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Double NameTextSize {
            get => (double)_baseType.NameTextSize;
            set => SetValue(NameTextSizeProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="NamePadding"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Drawing.Padding NamePadding {
            get => (global::LiveChartsCore.Drawing.Padding)_baseType.NamePadding;
            set => SetValue(NamePaddingProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="LabelsAlignment"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Nullable<global::LiveChartsCore.Drawing.Align> LabelsAlignment {
            get => (global::System.Nullable<global::LiveChartsCore.Drawing.Align>)_baseType.LabelsAlignment;
            set => SetValue(LabelsAlignmentProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="Padding"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Drawing.Padding Padding {
            get => (global::LiveChartsCore.Drawing.Padding)_baseType.Padding;
            set => SetValue(PaddingProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="LabelsDensity"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Single LabelsDensity {
            get => (float)_baseType.LabelsDensity;
            set => SetValue(LabelsDensityProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="Labeler"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Func<double, global::System.String> Labeler {
            get => (Func<double, string>)_baseType.Labeler;
            set => SetValue(LabelerProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="MinStep"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Double MinStep {
            get => (double)_baseType.MinStep;
            set => SetValue(MinStepProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="ForceStepToMin"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean ForceStepToMin {
            get => (bool)_baseType.ForceStepToMin;
            set => SetValue(ForceStepToMinProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="MinSeparators"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Int32 MinSeparators {
            get => (int)_baseType.MinSeparators;
            set => SetValue(MinSeparatorsProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="MinLimit"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Nullable<global::System.Double> MinLimit {
            get => (double?)_baseType.MinLimit;
            set => SetValue(MinLimitProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="MaxLimit"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Nullable<global::System.Double> MaxLimit {
            get => (double?)_baseType.MaxLimit;
            set => SetValue(MaxLimitProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="UnitWidth"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Double UnitWidth {
            get => (double)_baseType.UnitWidth;
            set => SetValue(UnitWidthProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="Position"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Measure.AxisPosition Position {
            get => (global::LiveChartsCore.Measure.AxisPosition)_baseType.Position;
            set => SetValue(PositionProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="LabelsRotation"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Double LabelsRotation {
            get => (double)_baseType.LabelsRotation;
            set => SetValue(LabelsRotationProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="TextSize"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Double TextSize {
            get => (double)_baseType.TextSize;
            set => SetValue(TextSizeProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="Labels"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Collections.Generic.IList<global::System.String> Labels {
            get => (IList<string>)_baseType.Labels;
            set => SetValue(LabelsProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="ShowSeparatorLines"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean ShowSeparatorLines {
            get => (bool)_baseType.ShowSeparatorLines;
            set => SetValue(ShowSeparatorLinesProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="CustomSeparators"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<global::System.Double>? CustomSeparators {
            get => (IEnumerable<double>?)_baseType.CustomSeparators;
            set => SetValue(CustomSeparatorsProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="IsInverted"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean IsInverted {
            get => (bool)_baseType.IsInverted;
            set => SetValue(IsInvertedProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="SeparatorsAtCenter"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean SeparatorsAtCenter {
            get => (bool)_baseType.SeparatorsAtCenter;
            set => SetValue(SeparatorsAtCenterProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="TicksAtCenter"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean TicksAtCenter {
            get => (bool)_baseType.TicksAtCenter;
            set => SetValue(TicksAtCenterProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="NamePaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? NamePaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.NamePaint;
            set => SetValue(NamePaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="LabelsPaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? LabelsPaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.LabelsPaint;
            set => SetValue(LabelsPaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="SeparatorsPaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? SeparatorsPaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.SeparatorsPaint;
            set => SetValue(SeparatorsPaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="SubseparatorsPaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? SubseparatorsPaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.SubseparatorsPaint;
            set => SetValue(SubseparatorsPaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="SubseparatorsCount"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Int32 SubseparatorsCount {
            get => (int)_baseType.SubseparatorsCount;
            set => SetValue(SubseparatorsCountProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="DrawTicksPath"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean DrawTicksPath {
            get => (bool)_baseType.DrawTicksPath;
            set => SetValue(DrawTicksPathProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="TicksPaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? TicksPaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.TicksPaint;
            set => SetValue(TicksPaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="SubticksPaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? SubticksPaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.SubticksPaint;
            set => SetValue(SubticksPaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="ZeroPaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? ZeroPaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.ZeroPaint;
            set => SetValue(ZeroPaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="CrosshairPaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? CrosshairPaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.CrosshairPaint;
            set => SetValue(CrosshairPaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="CrosshairLabelsPaint"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Painting.Paint? CrosshairLabelsPaint {
            get => (global::LiveChartsCore.Painting.Paint?)_baseType.CrosshairLabelsPaint;
            set => SetValue(CrosshairLabelsPaintProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="CrosshairLabelsBackground"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Drawing.LvcColor? CrosshairLabelsBackground {
            get => (LiveChartsCore.Drawing.LvcColor?)_baseType.CrosshairLabelsBackground;
            set => SetValue(CrosshairLabelsBackgroundProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="CrosshairPadding"/> avalonia style property the the axis.
        /// </summary>
        public global::LiveChartsCore.Drawing.Padding CrosshairPadding {
            get => (global::LiveChartsCore.Drawing.Padding)_baseType.CrosshairPadding;
            set => SetValue(CrosshairPaddingProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="CrosshairSnapEnabled"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean CrosshairSnapEnabled {
            get => (bool)_baseType.CrosshairSnapEnabled;
            set => SetValue(CrosshairSnapEnabledProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="AnimationsSpeed"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Nullable<global::System.TimeSpan> AnimationsSpeed {
            get => (TimeSpan?)_baseType.AnimationsSpeed;
            set => SetValue(AnimationsSpeedProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="EasingFunction"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Func<float, float>? EasingFunction {
            get => (Func<float, float>?)_baseType.EasingFunction;
            set => SetValue(EasingFunctionProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="MinZoomDelta"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Nullable<global::System.Double> MinZoomDelta {
            get => (double?)_baseType.MinZoomDelta;
            set => SetValue(MinZoomDeltaProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="BouncingDistance"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Double BouncingDistance {
            get => (double)_baseType.BouncingDistance;
            set => SetValue(BouncingDistanceProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="InLineNamePlacement"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean InLineNamePlacement {
            get => (bool)_baseType.InLineNamePlacement;
            set => SetValue(InLineNamePlacementProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="SharedWith"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<global::LiveChartsCore.Kernel.Sketches.ICartesianAxis>? SharedWith {
            get => (IEnumerable<ICartesianAxis>?)_baseType.SharedWith;
            set => SetValue(SharedWithProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="Tag"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Object? Tag {
            get => (object?)_baseType.Tag;
            set => SetValue(TagProperty, value);
        }

        /// <summary>
        /// Gets or sets the <see cref="IsVisible"/> avalonia style property the the axis.
        /// </summary>
        public global::System.Boolean IsVisible {
            get => (bool)_baseType.IsVisible;
            set => SetValue(IsVisibleProperty, value);
        }

        /// <summary>
        /// Occurs when the axis measure starts.
        /// </summary>
        public event Action<global::LiveChartsCore.Chart, global::LiveChartsCore.Kernel.Sketches.ICartesianAxis> MeasureStarted {
            add => _baseType.MeasureStarted += value;
            remove => _baseType.MeasureStarted -= value;
        }

        /// <summary>
        /// Gets or sets the measure started command, this command gets invoked by MeasureStarted
        /// </summary>
        public ICommand? MeasureStartedCommand
        {
         get => (ICommand)GetValue(MeasureStartedCommandProperty);
         set => SetValue(MeasureStartedCommandProperty, value);
        }
        /// <summary>
        /// The Avalonia definition of the MeasureStartedCommand Property. This is a avalonia style property definition for the MeasureStartedCommand property.
        /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
        /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
        /// </summary>
        public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> MeasureStartedCommandProperty =
            AvaloniaProperty.Register<BaseXamlAxis<T>, global::System.Windows.Input.ICommand?>(
                nameof(MeasureStartedCommand),
                inherits: true);
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged {
            add => _baseType.PropertyChanged += value;
            remove => _baseType.PropertyChanged -= value;
        }

        /// <summary>
        /// Gets or sets the property changed command, the command will be invoked when any bindable property changed its value.
        /// </summary>
        public ICommand? PropertyChangedCommand
        {
         get => (ICommand)GetValue(PropertyChangedCommandProperty);
         set => SetValue(PropertyChangedCommandProperty, value);
        }
        /// <summary>
        /// The Avalonia definition of the PropertyChangedCommand Property. This is a avalonia style property definition for the PropertyChangedCommand property.
        /// This property is part of a collection of observable objects that can be used in the markup xaml, check <see href="https://avaloniaui.net/xaml/basics/"/> to learn more.
        /// This definition also allows the use of data bindings and style properties, check <see href="https://docs.avaloniaui.net/docs/data-binding/building-data-bindings-with-code">Avalonia data bindings</see> to learn more.
        /// </summary>
        public static readonly global::Avalonia.AvaloniaProperty<global::System.Windows.Input.ICommand?> PropertyChangedCommandProperty =
            AvaloniaProperty.Register<BaseXamlAxis<T>, global::System.Windows.Input.ICommand?>(
                nameof(PropertyChangedCommand),
                inherits: true);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.Invalidate(Chart)" />
        public void Invalidate(Chart chart) => _baseType.Invalidate(chart);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.InvalidateCrosshair(Chart, LvcPoint)" />
        public void InvalidateCrosshair(Chart chart, LvcPoint pointerPosition) => _baseType.InvalidateCrosshair(chart, pointerPosition);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.ClearCrosshair(Chart)" />
        public void ClearCrosshair(Chart chart) => _baseType.ClearCrosshair(chart);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.GetNameLabelSize(Chart)" />
        public LvcSize GetNameLabelSize(Chart chart) => _baseType.GetNameLabelSize(chart);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.GetPossibleSize(Chart)" />
        public LvcSize GetPossibleSize(Chart chart) => _baseType.GetPossibleSize(chart);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.GetLimits()" />
        public LiveChartsCore.Measure.AxisLimit GetLimits() => _baseType.GetLimits();

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.SetLimits(double, double, double, bool, bool)" />
        public void SetLimits(double min, double max, double step, bool propagateShared, bool notify) => _baseType.SetLimits(min, max, step, propagateShared, notify);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.Delete(Chart)" />
        public void Delete(Chart chart) => _baseType.Delete(chart);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.RemoveFromUI(Chart)" />
        public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.RemoveOldPaints(IChartView)" />
        public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.OnMeasureStarted(Chart, AxisOrientation)" />
        void global::LiveChartsCore.Kernel.Sketches.ICartesianAxis.OnMeasureStarted(Chart chart, AxisOrientation orientation) => _baseType.OnMeasureStarted(chart, orientation);

        /// <inheritdoc cref="global::LiveChartsCore.SkiaSharpView.Axis.SetLogBase(double)" />
        void global::LiveChartsCore.Kernel.Sketches.ICartesianAxis.SetLogBase(double newBase) => _baseType.SetLogBase(newBase);

        private readonly System.Collections.Generic.HashSet<string> _setCommands = new();
        /// <inheritdoc cref="Control.OnPropertyChanged" />
        protected override void OnPropertyChanged(global::Avalonia.AvaloniaPropertyChangedEventArgs change) {
            base.OnPropertyChanged(change);
            MapChangeToBaseType(change.Property.Name);
        }
        private void MapChangeToBaseType(string? propertyName = null) {
            switch (propertyName) {
                case nameof(AxisName):
                    _baseType.Name = (global::System.String)GetValue(AxisNameProperty);
                    break;
                case nameof(NameTextSize):
                    _baseType.NameTextSize = (global::System.Double)GetValue(NameTextSizeProperty);
                    break;
                case nameof(NamePadding):
                    _baseType.NamePadding = (global::LiveChartsCore.Drawing.Padding)GetValue(NamePaddingProperty);
                    break;
                case nameof(LabelsAlignment):
                    _baseType.LabelsAlignment = (global::LiveChartsCore.Drawing.Align?)GetValue(LabelsAlignmentProperty);
                    break;
                case nameof(Padding):
                    _baseType.Padding = (global::LiveChartsCore.Drawing.Padding)GetValue(PaddingProperty);
                    break;
                case nameof(LabelsDensity):
                    _baseType.LabelsDensity = (global::System.Single)GetValue(LabelsDensityProperty);
                    break;
                case nameof(Labeler):
                    _baseType.Labeler = (Func<double, string>)GetValue(LabelerProperty);
                    break;
                case nameof(MinStep):
                    _baseType.MinStep = (global::System.Double)GetValue(MinStepProperty);
                    break;
                case nameof(ForceStepToMin):
                    _baseType.ForceStepToMin = (global::System.Boolean)GetValue(ForceStepToMinProperty);
                    break;
                case nameof(MinSeparators):
                    _baseType.MinSeparators = (global::System.Int32)GetValue(MinSeparatorsProperty);
                    break;
                case nameof(MinLimit):
                    MinLimitMap((object?)GetValue(MinLimitProperty));
                    break;
                case nameof(MaxLimit):
                    MaxLimitMap((object?)GetValue(MaxLimitProperty));
                    break;
                case nameof(UnitWidth):
                    _baseType.UnitWidth = (global::System.Double)GetValue(UnitWidthProperty);
                    break;
                case nameof(Position):
                    _baseType.Position = (global::LiveChartsCore.Measure.AxisPosition)GetValue(PositionProperty);
                    break;
                case nameof(LabelsRotation):
                    _baseType.LabelsRotation = (global::System.Double)GetValue(LabelsRotationProperty);
                    break;
                case nameof(TextSize):
                    _baseType.TextSize = (global::System.Double)GetValue(TextSizeProperty);
                    break;
                case nameof(Labels):
                    _baseType.Labels = (IList<string>)GetValue(LabelsProperty);
                    break;
                case nameof(ShowSeparatorLines):
                    _baseType.ShowSeparatorLines = (global::System.Boolean)GetValue(ShowSeparatorLinesProperty);
                    break;
                case nameof(CustomSeparators):
                    _baseType.CustomSeparators = (IEnumerable<global::System.Double>?)GetValue(CustomSeparatorsProperty);
                    break;
                case nameof(IsInverted):
                    _baseType.IsInverted = (global::System.Boolean)GetValue(IsInvertedProperty);
                    break;
                case nameof(SeparatorsAtCenter):
                    _baseType.SeparatorsAtCenter = (global::System.Boolean)GetValue(SeparatorsAtCenterProperty);
                    break;
                case nameof(TicksAtCenter):
                    _baseType.TicksAtCenter = (global::System.Boolean)GetValue(TicksAtCenterProperty);
                    break;
                case nameof(NamePaint):
                    _baseType.NamePaint = (global::LiveChartsCore.Painting.Paint?)GetValue(NamePaintProperty);
                    break;
                case nameof(LabelsPaint):
                    _baseType.LabelsPaint = (global::LiveChartsCore.Painting.Paint?)GetValue(LabelsPaintProperty);
                    break;
                case nameof(SeparatorsPaint):
                    _baseType.SeparatorsPaint = (global::LiveChartsCore.Painting.Paint?)GetValue(SeparatorsPaintProperty);
                    break;
                case nameof(SubseparatorsPaint):
                    _baseType.SubseparatorsPaint = (global::LiveChartsCore.Painting.Paint?)GetValue(SubseparatorsPaintProperty);
                    break;
                case nameof(SubseparatorsCount):
                    _baseType.SubseparatorsCount = (global::System.Int32)GetValue(SubseparatorsCountProperty);
                    break;
                case nameof(DrawTicksPath):
                    _baseType.DrawTicksPath = (global::System.Boolean)GetValue(DrawTicksPathProperty);
                    break;
                case nameof(TicksPaint):
                    _baseType.TicksPaint = (global::LiveChartsCore.Painting.Paint?)GetValue(TicksPaintProperty);
                    break;
                case nameof(SubticksPaint):
                    _baseType.SubticksPaint = (global::LiveChartsCore.Painting.Paint?)GetValue(SubticksPaintProperty);
                    break;
                case nameof(ZeroPaint):
                    _baseType.ZeroPaint = (global::LiveChartsCore.Painting.Paint?)GetValue(ZeroPaintProperty);
                    break;
                case nameof(CrosshairPaint):
                    _baseType.CrosshairPaint = (global::LiveChartsCore.Painting.Paint?)GetValue(CrosshairPaintProperty);
                    break;
                case nameof(CrosshairLabelsPaint):
                    _baseType.CrosshairLabelsPaint = (global::LiveChartsCore.Painting.Paint?)GetValue(CrosshairLabelsPaintProperty);
                    break;
                case nameof(CrosshairLabelsBackground):
                    _baseType.CrosshairLabelsBackground = (global::LiveChartsCore.Drawing.LvcColor?)GetValue(CrosshairLabelsBackgroundProperty);
                    break;
                case nameof(CrosshairPadding):
                    _baseType.CrosshairPadding = (global::LiveChartsCore.Drawing.Padding)GetValue(CrosshairPaddingProperty);
                    break;
                case nameof(CrosshairSnapEnabled):
                    _baseType.CrosshairSnapEnabled = (global::System.Boolean)GetValue(CrosshairSnapEnabledProperty);
                    break;
                case nameof(AnimationsSpeed):
                    _baseType.AnimationsSpeed = (global::System.TimeSpan?)GetValue(AnimationsSpeedProperty);
                    break;
                case nameof(EasingFunction):
                    _baseType.EasingFunction = (Func<float, float>?)GetValue(EasingFunctionProperty);
                    break;
                case nameof(MinZoomDelta):
                    _baseType.MinZoomDelta = (global::System.Double?)GetValue(MinZoomDeltaProperty);
                    break;
                case nameof(BouncingDistance):
                    _baseType.BouncingDistance = (global::System.Double)GetValue(BouncingDistanceProperty);
                    break;
                case nameof(InLineNamePlacement):
                    _baseType.InLineNamePlacement = (global::System.Boolean)GetValue(InLineNamePlacementProperty);
                    break;
                case nameof(SharedWith):
                    _baseType.SharedWith = (IEnumerable<ICartesianAxis>?)GetValue(SharedWithProperty);
                    break;
                case nameof(Tag):
                    _baseType.Tag = (global::System.Object?)GetValue(TagProperty);
                    break;
                case nameof(IsVisible):
                    _baseType.IsVisible = (global::System.Boolean)GetValue(IsVisibleProperty);
                    break;
                case nameof(MeasureStartedCommand):
                    if (_setCommands.Contains(nameof(MeasureStartedCommand))) {
                        break;
                    }
                    _setCommands.Add(nameof(MeasureStartedCommand));
                    _baseType.MeasureStarted += (global::LiveChartsCore.Chart arg0, global::LiveChartsCore.Kernel.Sketches.ICartesianAxis arg1) => {
                            var parameters = global::LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                            if (MeasureStartedCommand is null || !MeasureStartedCommand.CanExecute(parameters)) return;
                            MeasureStartedCommand.Execute(parameters);
                    };
                    break;
                case nameof(PropertyChangedCommand):
                    if (_setCommands.Contains(nameof(PropertyChangedCommand))) {
                        break;
                    }
                    _setCommands.Add(nameof(PropertyChangedCommand));
                    _baseType.PropertyChanged += (object arg0, global::System.ComponentModel.PropertyChangedEventArgs arg1) => {
                            var parameters = global::LiveChartsCore.Generators.CommandParameters.Create(arg0, arg1);
                            if (PropertyChangedCommand is null || !PropertyChangedCommand.CanExecute(parameters)) return;
                            PropertyChangedCommand.Execute(parameters);
                    };
                    break;
            }
        }

        }
}
