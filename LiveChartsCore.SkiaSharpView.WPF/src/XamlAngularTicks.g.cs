#pragma warning disable 1591

using System;
using System.Collections.Generic;
using LiveChartsCore.Kernel.Events;
using System.ComponentModel;
using LiveChartsCore.Drawing;
using LiveChartsCore.Kernel;
using LiveChartsCore.Kernel.Sketches;
using LiveChartsCore.Measure;
using LiveChartsCore.VisualElements;
using LiveChartsCore.Generators;
using LiveChartsCore.SkiaSharpView.Drawing;
using LiveChartsCore.SkiaSharpView.Painting;
using LiveChartsCore.Painting;
using System.Windows;
using System.Windows.Input;
using LiveChartsCore.SkiaSharpView.TypeConverters;
using LiveChartsCore.SkiaSharpView;
using LiveChartsCore.SkiaSharpView.VisualElements;
using SkiaSharp.Views.WPF;

namespace LiveChartsCore.SkiaSharpView.WPF
{
    [XamlClass(typeof(AngularTicksVisual))]
    public class XamlAngularTicks : FrameworkElement, IChartElement, INotifyPropertyChanged, IInternalInteractable, IInteractable, IXamlWrapper<AngularTicksVisual>
    {
        AngularTicksVisual IXamlWrapper<AngularTicksVisual>.WrappedObject => _baseType;
        
        private readonly AngularTicksVisual _baseType = new AngularTicksVisual();
        
        private static readonly AngularTicksVisual _defaultAngularTicksVisual = new AngularTicksVisual();
        ChartElement IChartElement.ChartElementSource => ((IChartElement)_baseType).ChartElementSource;
        [TypeConverter(typeof(HexToPaintTypeConverter))]
        public Paint LabelsPaint { get => _baseType.LabelsPaint; set => SetValue(LabelsPaintProperty, value); }

        public static readonly DependencyProperty LabelsPaintProperty =
            DependencyProperty.Register(
                "LabelsPaint", 
                typeof(Paint), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.LabelsPaint));
        [TypeConverter(typeof(HexToPaintTypeConverter))]
        public Paint Stroke { get => _baseType.Stroke; set => SetValue(StrokeProperty, value); }

        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register(
                "Stroke", 
                typeof(Paint), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.Stroke));
        public double OuterOffset { get => _baseType.OuterOffset; set => SetValue(OuterOffsetProperty, value); }

        public static readonly DependencyProperty OuterOffsetProperty =
            DependencyProperty.Register(
                "OuterOffset", 
                typeof(double), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.OuterOffset));
        public double LabelsOuterOffset { get => _baseType.LabelsOuterOffset; set => SetValue(LabelsOuterOffsetProperty, value); }

        public static readonly DependencyProperty LabelsOuterOffsetProperty =
            DependencyProperty.Register(
                "LabelsOuterOffset", 
                typeof(double), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.LabelsOuterOffset));
        public double TicksLength { get => _baseType.TicksLength; set => SetValue(TicksLengthProperty, value); }

        public static readonly DependencyProperty TicksLengthProperty =
            DependencyProperty.Register(
                "TicksLength", 
                typeof(double), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.TicksLength));
        public double LabelsSize { get => _baseType.LabelsSize; set => SetValue(LabelsSizeProperty, value); }

        public static readonly DependencyProperty LabelsSizeProperty =
            DependencyProperty.Register(
                "LabelsSize", 
                typeof(double), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.LabelsSize));
        public Func<double, string> Labeler { get => _baseType.Labeler; set => SetValue(LabelerProperty, value); }

        public static readonly DependencyProperty LabelerProperty =
            DependencyProperty.Register(
                "Labeler", 
                typeof(Func<double, string>), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.Labeler));
        public double X { get => _baseType.X; set => SetValue(XProperty, value); }

        public static readonly DependencyProperty XProperty =
            DependencyProperty.Register(
                "X", 
                typeof(double), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.X));
        public double Y { get => _baseType.Y; set => SetValue(YProperty, value); }

        public static readonly DependencyProperty YProperty =
            DependencyProperty.Register(
                "Y", 
                typeof(double), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.Y));
        public double Rotation { get => _baseType.Rotation; set => SetValue(RotationProperty, value); }

        public static readonly DependencyProperty RotationProperty =
            DependencyProperty.Register(
                "Rotation", 
                typeof(double), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.Rotation));
        [TypeConverter(typeof(PointTypeConverter))]
        public LvcPoint Translate { get => _baseType.Translate; set => SetValue(TranslateProperty, value); }

        public static readonly DependencyProperty TranslateProperty =
            DependencyProperty.Register(
                "Translate", 
                typeof(LvcPoint), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.Translate));
        public MeasureUnit LocationUnit { get => _baseType.LocationUnit; set => SetValue(LocationUnitProperty, value); }

        public static readonly DependencyProperty LocationUnitProperty =
            DependencyProperty.Register(
                "LocationUnit", 
                typeof(MeasureUnit), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.LocationUnit));
        public int ScalesXAt { get => _baseType.ScalesXAt; set => SetValue(ScalesXAtProperty, value); }

        public static readonly DependencyProperty ScalesXAtProperty =
            DependencyProperty.Register(
                "ScalesXAt", 
                typeof(int), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.ScalesXAt));
        public int ScalesYAt { get => _baseType.ScalesYAt; set => SetValue(ScalesYAtProperty, value); }

        public static readonly DependencyProperty ScalesYAtProperty =
            DependencyProperty.Register(
                "ScalesYAt", 
                typeof(int), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.ScalesYAt));
        public int ZIndex { get => _baseType.ZIndex; set => SetValue(ZIndexProperty, value); }

        public static readonly DependencyProperty ZIndexProperty =
            DependencyProperty.Register(
                "ZIndex", 
                typeof(int), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.ZIndex));
        public object Tag { get => _baseType.Tag; set => SetValue(TagProperty, value); }

        public static readonly DependencyProperty TagProperty =
            DependencyProperty.Register(
                "Tag", 
                typeof(object), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.Tag));
        public bool IsVisible { get => _baseType.IsVisible; set => SetValue(IsVisibleProperty, value); }

        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register(
                "IsVisible", 
                typeof(bool), typeof(XamlAngularTicks), 
                new PropertyMetadata(_defaultAngularTicksVisual.IsVisible));
        public event VisualElementHandler PointerDown
        {
            add => _baseType.PointerDown += value;
            remove => _baseType.PointerDown -= value;
        }
        public ICommand? PointerDownCommand { get => (ICommand?)GetValue(PointerDownCommandProperty); set => SetValue(PointerDownCommandProperty, value); }

        public static readonly DependencyProperty PointerDownCommandProperty =
            DependencyProperty.Register(
                "PointerDownCommand", 
                typeof(ICommand), typeof(XamlAngularTicks), 
                new PropertyMetadata(null));
        public event PropertyChangedEventHandler? PropertyChanged
        {
            add => _baseType.PropertyChanged += value;
            remove => _baseType.PropertyChanged -= value;
        }
        public ICommand? PropertyChangedCommand { get => (ICommand?)GetValue(PropertyChangedCommandProperty); set => SetValue(PropertyChangedCommandProperty, value); }

        public static readonly DependencyProperty PropertyChangedCommandProperty =
            DependencyProperty.Register(
                "PropertyChangedCommand", 
                typeof(ICommand), typeof(XamlAngularTicks), 
                new PropertyMetadata(null));
        public LvcSize Measure(Chart chart) => _baseType.Measure(chart);
        public void Invalidate(Chart chart) => _baseType.Invalidate(chart);
        public LvcRectangle GetHitBox() => _baseType.GetHitBox();
        public void RemoveFromUI(Chart chart) => _baseType.RemoveFromUI(chart);
        public void RemoveOldPaints(IChartView chart) => _baseType.RemoveOldPaints(chart);
        void IInternalInteractable.InvokePointerDown(VisualElementEventArgs args) => ((IInternalInteractable)_baseType).InvokePointerDown(args);

        private HashSet<string> _setCommands = new();
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs args)
        {
            base.OnPropertyChanged(args);
            MapChangeToBaseType(args.Property.Name);
        }
        private void MapChangeToBaseType(string? propertyName = null)
        {
            switch (propertyName)
            {
                case "LabelsPaint":
                    _baseType.LabelsPaint = (Paint)GetValue(LabelsPaintProperty);
                    return;
                case "Stroke":
                    _baseType.Stroke = (Paint)GetValue(StrokeProperty);
                    return;
                case "OuterOffset":
                    _baseType.OuterOffset = (double)GetValue(OuterOffsetProperty);
                    return;
                case "LabelsOuterOffset":
                    _baseType.LabelsOuterOffset = (double)GetValue(LabelsOuterOffsetProperty);
                    return;
                case "TicksLength":
                    _baseType.TicksLength = (double)GetValue(TicksLengthProperty);
                    return;
                case "LabelsSize":
                    _baseType.LabelsSize = (double)GetValue(LabelsSizeProperty);
                    return;
                case "Labeler":
                    _baseType.Labeler = (Func<double, string>)GetValue(LabelerProperty);
                    return;
                case "X":
                    _baseType.X = (double)GetValue(XProperty);
                    return;
                case "Y":
                    _baseType.Y = (double)GetValue(YProperty);
                    return;
                case "Rotation":
                    _baseType.Rotation = (double)GetValue(RotationProperty);
                    return;
                case "Translate":
                    _baseType.Translate = (LvcPoint)GetValue(TranslateProperty);
                    return;
                case "LocationUnit":
                    _baseType.LocationUnit = (MeasureUnit)GetValue(LocationUnitProperty);
                    return;
                case "ScalesXAt":
                    _baseType.ScalesXAt = (int)GetValue(ScalesXAtProperty);
                    return;
                case "ScalesYAt":
                    _baseType.ScalesYAt = (int)GetValue(ScalesYAtProperty);
                    return;
                case "ZIndex":
                    _baseType.ZIndex = (int)GetValue(ZIndexProperty);
                    return;
                case "Tag":
                    _baseType.Tag = GetValue(TagProperty);
                    return;
                case "IsVisible":
                    _baseType.IsVisible = (bool)GetValue(IsVisibleProperty);
                    return;
                case "PointerDownCommand":
                    if (_setCommands.Contains("PointerDownCommand")) break;
                    _setCommands.Add("PointerDownCommand");
                    _baseType.PointerDown += (arg0, arg1) =>
                    {
                        var e = Generators.CommandParameters.Create(arg0, arg1);
                        if (PointerDownCommand?.CanExecute(e) == true)PointerDownCommand.Execute(e);
                    };
                    break;
                case "PropertyChangedCommand":
                    if (_setCommands.Contains("PropertyChangedCommand")) break;
                    _setCommands.Add("PropertyChangedCommand");
                    _baseType.PropertyChanged += (arg0, arg1) =>
                    {
                        var e = Generators.CommandParameters.Create(arg0, arg1);
                        if (PropertyChangedCommand?.CanExecute(e) == true)PropertyChangedCommand.Execute(e);
                    };
                    break;
                default:
                    break;
            }
        }
    }
}
#pragma warning restore 1591
