/*
 * A chart of calculated data: an AlgrithmSelector chooses the algorithms, and each block of
 * calculated data added for a chosen algorithm becomes one line of (range, value) points on MainPlot.
 * Clicking near a line selects, as SelectedRawData, the record acquired at that line's time.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DaldaRen.Controls.WPF;
using DaldaRen.Tools;
using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.DataSources;

namespace DaldaRen.LUCDUXClient
{
    public enum SectorDataGraphDisplayMode
    {
        Horizontal,
        RecentDatas = Horizontal,
        Vertical,
    }

    public class LidarDataChartControl : Control
    {
        public static readonly DependencyProperty SelectedAlgrithmsProperty =
            DependencyProperty.Register("SelectedAlgrithms", typeof(Algrithm), typeof(LidarDataChartControl), new FrameworkPropertyMetadata(Algrithm.None));
        public static readonly DependencyProperty SelectedRawDataProperty =
            DependencyProperty.Register("SelectedRawData", typeof(LidarRawData), typeof(LidarDataChartControl), new FrameworkPropertyMetadata(null));

        static LidarDataChartControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LidarDataChartControl), new FrameworkPropertyMetadata(typeof(LidarDataChartControl)));
        }

        public LidarDataChartControl()
        {
            Selector.SelectedAlgrithmsChanged += (s, e) =>
            {
                SelectedAlgrithms = Selector.SelectedAlgrithms;
                if (SelectedAlgorithmsChanged != null)
                    SelectedAlgorithmsChanged(this, new SelectedAlgrithmsChangedEventArgs { SelectedValue = SelectedAlgrithms });
            };
            // 点选廓线：离点击处最近的廓线，选中其时刻采集的原始记录（来自承载本图的数据视图）
            MainPlot.MouseLeftButtonDown += (s, e) =>
            {
                var click = e.GetPosition(MainPlot.ViewportPanel);
                var picked = MainPlot.Children.OfType<LineGraphEx>().OrderBy(line => ((ObservableDataSource<Point>)line.DataSource).Collection
                    .Select(p => (p.DataToScreen(MainPlot.Viewport.Transform) - click).Length).DefaultIfEmpty(double.MaxValue).Min()).FirstOrDefault();
                var view = TemplatedParent as DataView;
                if (picked != null && view != null && view.RawDatas != null)
                    SelectedRawData = view.RawDatas.Collection.FirstOrDefault(r => r.AcquiredAt == (DateTime)picked.ToolTip);
            };
        }

        public event EventHandler<SelectedAlgrithmsChangedEventArgs> SelectedAlgorithmsChanged;

        public Plotter2DEx MainPlot { get; } = new Plotter2DEx();

        public AlgrithmSelector Selector { get; } = new AlgrithmSelector();

        public Algrithm[] AvailableAlgrithms
        {
            get { return Selector.AvailableAlgrithms; }
            set { Selector.AvailableAlgrithms = value; }
        }

        public Algrithm SelectedAlgrithms
        {
            get { return (Algrithm)GetValue(SelectedAlgrithmsProperty); }
            set { SetValue(SelectedAlgrithmsProperty, value); }
        }

        public LidarRawData SelectedRawData
        {
            get { return (LidarRawData)GetValue(SelectedRawDataProperty); }
            set { SetValue(SelectedRawDataProperty, value); }
        }

        /// <summary>
        /// Raw data loading changes nothing on this chart, which shows calculated data only.
        /// </summary>
        public void OnLoading()
        {
        }

        public void OnEndLoading()
        {
        }

        /// <summary>
        /// A new calculation replaces the lines of the previous one.
        /// </summary>
        public void OnLoadingCaculatedDataBegin()
        {
            foreach (var line in MainPlot.Children.OfType<LineGraphEx>().ToList())
                MainPlot.Children.Remove(line);
        }

        public void OnLoadingCaculatedDataEnd()
        {
        }

        /// <summary>
        /// 添加一条廓线：第 i 个值位于距离 (i + 1) * resolution
        /// </summary>
        public void AddData(Algrithm algrithm, DateTime dt, Binary data, double pitch, double heading, double resolution)
        {
            var values = data.ToFloatArray();
            var source = new ObservableDataSource<Point>(values.Select((v, i) => new Point((i + 1) * resolution, v)));
            source.SetXYMapping(p => p);
            MainPlot.Children.Add(new LineGraphEx { DataSource = source, Tag = algrithm, ToolTip = dt });
        }
    }
}
