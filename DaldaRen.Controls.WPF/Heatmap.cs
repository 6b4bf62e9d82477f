using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Research.DynamicDataDisplay.Charts;

namespace DaldaRen.Controls.WPF
{
    /// <summary>
    /// 色板：数值范围
    /// </summary>
    public interface IRangePalette
    {
        Range<double> Range { get; set; }
    }

    public class RangePalette : IRangePalette
    {
        public Range<double> Range { get; set; } = new Range<double>(0, 1);
    }

    /// <summary>
    /// 热力图数据：每列一条扫描线，每列 Height 个点及其数值
    /// </summary>
    public class HeatmapDataSource
    {
        private readonly List<Point[]> _points = new List<Point[]>();
        private readonly List<double[]> _values = new List<double[]>();
        private int _suspended;
        private double[,] _data;

        public event EventHandler DataChanged;

        public int Width { get { return _points.Count; } }

        public int Height { get; private set; }

        public IList<Point[]> Points { get { return _points; } }

        /// <summary>
        /// 数值，[列, 行]
        /// </summary>
        public double[,] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new double[Width, Height];
                    for (int i = 0; i < Width; i++)
                        for (int h = 0; h < Height && h < _values[i].Length; h++)
                            _data[i, h] = _values[i][h];
                }
                return _data;
            }
        }

        public void AddColumn(Point[] points, double[] values)
        {
            _points.Add(points);
            _values.Add(values);
            Height = Math.Max(Height, points.Length);
            _data = null;
            OnChanged();
        }

        public void Clear()
        {
            _points.Clear();
            _values.Clear();
            Height = 0;
            _data = null;
            OnChanged();
        }

        public void SuspendUpdate()
        {
            _suspended++;
        }

        public void ResumeUpdate()
        {
            if (_suspended > 0 && --_suspended == 0)
                OnChanged();
        }

        private void OnChanged()
        {
            if (_suspended == 0 && DataChanged != null)
                DataChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// 热力图
    /// </summary>
    public class Heatmap : FrameworkElement
    {
        public static readonly DependencyProperty PaletteProperty =
            DependencyProperty.Register("Palette", typeof(IRangePalette), typeof(Heatmap), new FrameworkPropertyMetadata(null));

        public HeatmapDataSource DataSource { get; } = new HeatmapDataSource();

        public IRangePalette Palette
        {
            get { return (IRangePalette)GetValue(PaletteProperty); }
            set { SetValue(PaletteProperty, value); }
        }
    }

    /// <summary>
    /// 拾取到的数据格：列 X，行 Y
    /// </summary>
    public class RectDataBound
    {
        public int X { get; set; }
        public int Y { get; set; }
        public double PickedData { get; set; }
    }

    public static class GeometryHelper
    {
        /// <summary>
        /// 查找包含该点的数据格（相邻两列、相邻两点所围的四边形）
        /// </summary>
        public static RectDataBound GetContainnedRect(HeatmapDataSource source, Point pt)
        {
            for (int i = 0; i + 1 < source.Width; i++)
            {
                Point[] a = source.Points[i], b = source.Points[i + 1];
                for (int h = 0; h + 1 < a.Length && h + 1 < b.Length; h++)
                {
                    if (Contains(new[] { a[h], a[h + 1], b[h + 1], b[h] }, pt))
                        return new RectDataBound { X = i, Y = h, PickedData = source.Data[i, h] };
                }
            }
            return null;
        }

        private static bool Contains(Point[] polygon, Point pt)
        {
            bool inside = false;
            for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
            {
                if ((polygon[i].Y > pt.Y) != (polygon[j].Y > pt.Y)
                    && pt.X < (polygon[j].X - polygon[i].X) * (pt.Y - polygon[i].Y) / (polygon[j].Y - polygon[i].Y) + polygon[i].X)
                    inside = !inside;
            }
            return inside;
        }
    }
}
