using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using Microsoft.Research.DynamicDataDisplay.ViewportRestrictions;

namespace DaldaRen.Controls.WPF
{
    /// <summary>
    /// 纵向显示范围限制
    /// </summary>
    public class VerticalRestriction : ViewportRestriction
    {
        public VerticalRestriction(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public double Min { get; }
        public double Max { get; }

        public override DataRect Apply(DataRect visible)
        {
            return new DataRect(visible.XMin, Min, visible.Width, Max - Min);
        }
    }

    /// <summary>
    /// 扩展的二维绘图器：带纵向限制与游标
    /// </summary>
    public class Plotter2DEx : Plotter2D
    {
        public static readonly DependencyProperty PlotOriginXProperty =
            DependencyProperty.Register("PlotOriginX", typeof(double), typeof(Plotter2DEx), new FrameworkPropertyMetadata(0d));
        public static readonly DependencyProperty PlotWidthProperty =
            DependencyProperty.Register("PlotWidth", typeof(double), typeof(Plotter2DEx), new FrameworkPropertyMetadata(0d));
        public static readonly DependencyProperty VerticalCursorValueProperty =
            DependencyProperty.Register("VerticalCursorValue", typeof(double), typeof(Plotter2DEx), new FrameworkPropertyMetadata(0d));

        public double PlotOriginX
        {
            get { return (double)GetValue(PlotOriginXProperty); }
            set { SetValue(PlotOriginXProperty, value); }
        }

        public double PlotWidth
        {
            get { return (double)GetValue(PlotWidthProperty); }
            set { SetValue(PlotWidthProperty, value); }
        }

        public double VerticalCursorValue
        {
            get { return (double)GetValue(VerticalCursorValueProperty); }
            set { SetValue(VerticalCursorValueProperty, value); }
        }

        public List<ViewportRestriction> Restrictions { get; } = new List<ViewportRestriction>();

        /// <summary>
        /// 应用限制后的显示范围
        /// </summary>
        public void PerformLoad()
        {
            foreach (var restriction in Restrictions)
                Visible = restriction.Apply(Visible);
        }
    }

    /// <summary>
    /// 折线
    /// </summary>
    public class LineGraphEx : FrameworkElement
    {
        public Brush Stroke { get; set; }
        public double StrokeThickness { get; set; }
        public IPointDataSource DataSource { get; set; }
    }

    /// <summary>
    /// 显示数值的图例项
    /// </summary>
    public class ShowValueLengendItem : FrameworkElement
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(object), typeof(ShowValueLengendItem));

        public string DisplayName { get; set; }

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
