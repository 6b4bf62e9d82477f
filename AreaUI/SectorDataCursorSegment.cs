/*
 * Draws a faint line from the scan centre to a SectorDataCursor's position, and hides it whenever
 * there is no cursor, graph or scan info. It follows three event sources: the cursor's
 * PositionChanged moves only the end point, while GraphChanged and the graph's ScanInfoChanged
 * recompute the whole line. When the cursor or its graph is replaced, handlers move from the old
 * objects to the new ones, so only the current pair drives the line.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Research.DynamicDataDisplay.Charts;
using DaldaRen.LUCDUXClient;
using DaldaRen.Tools;
using ESRI.ArcGIS.Client.Projection;
using ESRI.ArcGIS.Client.Geometry;

namespace AreaUI
{
    /// <summary>
    /// 区域数据拾取线段
    /// </summary>
    public class SectorDataCursorSegment : Segment
    {
        public SectorDataCursorSegment()
        {
            // Lets mouse input pass through the line to the cursor and plot beneath it.
            IsHitTestVisible = false;
            // White at alpha 127 of 255, about half transparent.
            Stroke = new SolidColorBrush(Color.FromArgb(127,255,255,255));
        }

        #region 依赖属性

        /// <summary>
        /// 控制器对象
        /// </summary>
        public SectorDataCursor DataCursor
        {
            get { return (SectorDataCursor)GetValue(DataCursorProperty); }
            set { SetValue(DataCursorProperty, value); }
        }

        // Using a DependencyProperty as the backing store for DataCursor.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataCursorProperty =
            DependencyProperty.Register("DataCursor",
            typeof(SectorDataCursor),
            typeof(SectorDataCursorSegment),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnDataCursorPropertyChanged)));

        private static void OnDataCursorPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataCursorSegment)sender).OnDataCursorChanged(args.OldValue as SectorDataCursor, args.NewValue as SectorDataCursor);
        }

        /// <summary>
        /// The old cursor and its graph are both detached before the new ones are attached, so a
        /// replaced cursor no longer moves this line.
        /// </summary>
        private void OnDataCursorChanged(SectorDataCursor oldCursor, SectorDataCursor newCursor)
        {
            if (oldCursor != null)
            {
                oldCursor.GraphChanged -= new EventHandler<SectorDataCursorGraphChangedEventArgs>(Cursor_GraphChanged);
                oldCursor.PositionChanged -= new EventHandler<PositionChangedEventArgs>(Cursor_PositionChanged);

                if (oldCursor.Graph != null)
                    oldCursor.Graph.ScanInfoChanged -= new EventHandler<ScanInfoChangedEventArgs>(Graph_ScanInfoChanged);
            }
            if (newCursor != null)
            {
                newCursor.GraphChanged += new EventHandler<SectorDataCursorGraphChangedEventArgs>(Cursor_GraphChanged);
                newCursor.PositionChanged += new EventHandler<PositionChangedEventArgs>(Cursor_PositionChanged);

                if (newCursor.Graph != null)
                    newCursor.Graph.ScanInfoChanged += new EventHandler<ScanInfoChangedEventArgs>(Graph_ScanInfoChanged);
            }
            UpdateSegmentVisual();
        }

        /// <summary>
        /// Only the end follows drags; StartPoint changes only on a graph or scan update.
        /// </summary>
        private void Cursor_PositionChanged(object sender, PositionChangedEventArgs e)
        {
            EndPoint = e.Position;
        }

        private void Cursor_GraphChanged(object sender, SectorDataCursorGraphChangedEventArgs e)
        {
            if (e.OldGraph != null)
            {
                e.OldGraph.ScanInfoChanged -= new EventHandler<ScanInfoChangedEventArgs>(Graph_ScanInfoChanged);
            }
            if (e.NewGraph != null)
            {
                e.NewGraph.ScanInfoChanged += new EventHandler<ScanInfoChangedEventArgs>(Graph_ScanInfoChanged);
            }
            UpdateSegmentVisual();
        }

        private void Graph_ScanInfoChanged(object sender, ScanInfoChangedEventArgs e)
        {
            UpdateSegmentVisual();
        }

        /// <summary>
        /// Uses the same centre rule as SectorDataCursor.UpdateByScanInfo, so the line starts where
        /// the cursor's bearing is measured from.
        /// </summary>
        private void UpdateSegmentVisual()
        {
            if (DataCursor != null && DataCursor.Graph != null && DataCursor.Graph.ScanInfo != null)
            {
                Visibility = System.Windows.Visibility.Visible;
                if (DataCursor.Graph.DisplayMode == SectorDataGraphDisplayMode.RecentDatas)
                {
                    MapPoint pt =(_projection.FromGeographic(new MapPoint(DataCursor.Graph.ScanInfo.Location.Longitude, DataCursor.Graph.ScanInfo.Location.Latitude)) as MapPoint);
                    _centerPt = new Point(pt.X,pt.Y);
                }
                else
                {
                    //开始点
                   _centerPt = new Point(0.0,0.0);
                }
                StartPoint = _centerPt;
                EndPoint = DataCursor.Position;
            }
            else
            {
                Visibility = System.Windows.Visibility.Hidden;
            }
        }




        #endregion
        private Point _centerPt;
        private ESRI.ArcGIS.Client.Projection.WebMercator _projection = new ESRI.ArcGIS.Client.Projection.WebMercator();

    }
}
