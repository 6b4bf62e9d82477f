/*
 * Works as a draggable pick cursor on a DynamicDataDisplay plotter that chooses one scan line from
 * the bound SectorDataGraph by the angle between the cursor and the scan centre. Each time
 * Position changes, whether from a mouse drag or from UpdateByScanInfo, the control turns its own
 * visual to that angle and FindData() picks the matching LidarRawData into Selected. A change of
 * Selected raises SelectedRawDataChanged, then FindData(data) turns that line into distance/value
 * points in SelectedData and raises SelectedDataChanged. The centre is the projected scan location
 * in RecentDatas mode and the origin otherwise. Nothing is computed until the template is applied
 * and a Graph with ScanInfo is present.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.Charts;
using DaldaRen.LUCDUXClient;
using DaldaRen.Tools;
using ESRI.ArcGIS.Client.Projection;
using ESRI.ArcGIS.Client.Geometry;

namespace AreaUI
{
    /// <summary>
    /// 拾取工具
    /// </summary>
    public class SectorDataCursor : PositionalViewportUIContainer
    {
        /// <summary>
        /// 类构造函数
        /// </summary>
        static SectorDataCursor()
        {
            // The WPF callback fires only when the value actually changes, so FindData picking the
            // same line again raises no events.
            SelectedProperty = DependencyProperty.Register("Selected",
                typeof(LidarRawData),
                typeof(SectorDataCursor),
                new FrameworkPropertyMetadata(null,
                    new PropertyChangedCallback(OnSelectedPropertyChanged)));

            // No callback here: SelectedDataChanged is raised by hand in FindData(LidarRawData),
            // even when the result is null.
            SelectedDataProperty = DependencyProperty.Register("SelectedData",
                typeof(Array),
                typeof(SectorDataCursor),
                new FrameworkPropertyMetadata(null));

            // The callback moves the ScanInfoChanged subscription from the old graph to the new
            // one.
            GraphProperty = DependencyProperty.Register("Graph",
                typeof(SectorDataGraph),
                typeof(SectorDataCursor),
                new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnGraphPropertyChanged)));

            // Points WPF at the theme style for this type, whose template is expected to supply
            // PART_HANDLE.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(SectorDataCursor), new FrameworkPropertyMetadata(typeof(SectorDataCursor)));
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SectorDataCursor()
        {
            // Every Position change, from dragging or from UpdateByScanInfo, turns the visual and
            // reselects data.
            PositionChanged += new EventHandler<PositionChangedEventArgs>(SectorDataCursor_PositionChanged);
        }



        void SectorDataCursor_PositionChanged(object sender, PositionChangedEventArgs e)
        {
            UpdateCursorVisual();
            FindData();
        }

        /// <summary>
        /// templated
        /// </summary>
        private bool _templated = false;

        /// <summary>
        /// Template Applying...
        /// </summary>
        public override void OnApplyTemplate()
        {
            // The rotation is created here, so UpdateCursorVisual and FindData do nothing until
            // the template is applied; this flag guards that, and both run once it is.
            _templated = true;
            // The "as" cast yields null when the template has no PART_HANDLE or it is not a
            // FrameworkElement.
            _handle = Template.FindName("PART_HANDLE", this) as FrameworkElement;
           

            // Rotates about the control's own centre (origin 0.5, 0.5), so UpdateCursorVisual can
            // point it along the bearing without moving it.
            _rotate = new RotateTransform();
            RenderTransform = _rotate;
            RenderTransformOrigin = new Point(0.5, 0.5);

            UpdateCursorVisual();
            FindData();
        }

        /// <summary>
        /// 鼠标按下消息
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // Without a plotter there is no viewport transform to turn screen points into data
            // coordinates.
            if (Plotter == null)
                return;

            dragStart = e.GetPosition(Plotter.ViewportPanel).ScreenToData(Plotter.Viewport.Transform);
            // The shift keeps the grab offset so the cursor does not jump to the pointer: with
            // Position (100,50) and a press at (98,47), shift is (2,3), and a move to (110,60)
            // puts Position at (112,63).
            shift = Position - dragStart;
            dragging = true;


            _preCursor = Cursor;

            // The pointer is hidden while dragging and restored from _preCursor on button release
            // or mouse leave.
            Cursor = Cursors.None;
        }

        /// <summary>
        /// 鼠标划出消息
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(MouseEventArgs e)
        {
            // Leaving the control ends any drag and releases capture.
            if (dragging)
            {
                ReleaseMouseCapture();
                dragging = false;
                Cursor = _preCursor;
            }
        }

        /// <summary>
        /// 鼠标移动消息
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (!dragging)
            {
                // Mouse capture is taken lazily on the first move of a drag and dropped on any
                // move outside one.
                if (IsMouseCaptured)
                    ReleaseMouseCapture();
            }
            else
            {
                if (!IsMouseCaptured)
                    CaptureMouse();

                var newDataPosition = e.GetPosition(Plotter.ViewportPanel).ScreenToData(Plotter.Viewport.Transform);
                // Position is set only when the pointer's data point differs from the press point.
                if (newDataPosition != dragStart)
                {
                    Position = newDataPosition + shift;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 鼠标释放消息
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            // The event is marked handled only when this control still held the capture.
            if (dragging)
            {
                dragging = false;
                if (IsMouseCaptured)
                {
                    ReleaseMouseCapture();
                    e.Handled = true;
                }

                Cursor = _preCursor;
            }
        }

        #region 依赖属性

        /// <summary>
        /// 选中的原始数据
        /// </summary>
        public LidarRawData Selected
        {
            get { return (LidarRawData)GetValue(SelectedProperty); }
            set { SetValue(SelectedProperty, value); }
        }
        /// <summary>
        /// 依赖属性
        /// </summary>
        public static readonly DependencyProperty SelectedProperty;
        /// <summary>
        /// 选中数据改变时触发的事件
        /// </summary>
        public event EventHandler<SelectedRawDataChangedEventArgs> SelectedRawDataChanged;
        private static void OnSelectedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataCursor)sender).OnSelectedChanged(args.NewValue as LidarRawData);
        }

        /// <summary>
        /// SelectedRawDataChanged is raised before SelectedData is recomputed, so its handlers
        /// still see the previous SelectedData.
        /// </summary>
        private void OnSelectedChanged(LidarRawData data)
        {
            if (SelectedRawDataChanged != null)
                SelectedRawDataChanged(this, new SelectedRawDataChangedEventArgs { Selected = data });
            FindData(data);
        }

        /// <summary>
        /// 对应数据
        /// </summary>
        public Array SelectedData
        {
            get { return (Array)GetValue(SelectedDataProperty); }
            set { SetValue(SelectedDataProperty, value); }
        }
        /// <summary>
        /// 依赖属性
        /// </summary>
        public static readonly DependencyProperty SelectedDataProperty;
        /// <summary>
        /// 选中数据改变时触发的事件
        /// </summary>
        public event EventHandler<SelectedDataChangedEventArgs> SelectedDataChanged;

        /// <summary>
        /// 关联绘图容器
        /// </summary>
        public SectorDataGraph Graph
        {
            get { return (SectorDataGraph)GetValue(GraphProperty); }
            set { SetValue(GraphProperty, value); }
        }
        /// <summary>
        /// 依赖属性
        /// </summary>
        public static readonly DependencyProperty GraphProperty;

        /// <summary>
        /// 绘图容器改变时触发的事件
        /// </summary>
        public event EventHandler<SectorDataCursorGraphChangedEventArgs> GraphChanged;

        private static void OnGraphPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((SectorDataCursor)sender).OnGraphChanged(args.OldValue as SectorDataGraph, args.NewValue as SectorDataGraph);
        }

        /// <summary>
        /// The old graph is detached first, so only the current graph's scan changes move the
        /// cursor. GraphChanged is raised last so SectorDataCursorSegment can move its own
        /// subscription. A null new graph leaves the centre and Position untouched.
        /// </summary>
        private void OnGraphChanged(SectorDataGraph oldGraph, SectorDataGraph newGraph)
        {
            if (oldGraph != null)
            {
                oldGraph.ScanInfoChanged -= new EventHandler<ScanInfoChangedEventArgs>(Graph_ScanInfoChanged);
            }
            if (newGraph != null)
            {
                newGraph.ScanInfoChanged += new EventHandler<ScanInfoChangedEventArgs>(Graph_ScanInfoChanged);

                UpdateByScanInfo(newGraph.ScanInfo);
            }
            if (GraphChanged != null)
                GraphChanged(this, new SectorDataCursorGraphChangedEventArgs { OldGraph = oldGraph, NewGraph = newGraph });
        }

        private void Graph_ScanInfoChanged(object sender, ScanInfoChangedEventArgs e)
        {
            UpdateByScanInfo(e.ScanInfo);
        }






        #endregion

        #region 控件变量

        /// <summary>
        /// Cursor的控制点
        /// </summary>
        private FrameworkElement _handle;

        /// <summary>
        /// 旋转变换
        /// </summary>
        private RotateTransform _rotate;

        /// <summary>
        /// 中心点
        /// </summary>
        private Point _centerPt;

        private Point dragStart;
        private Vector shift;
        private bool dragging = false;

        /// <summary>
        /// 之前的光标
        /// </summary>
        private Cursor _preCursor;

        #endregion

        #region UI更新辅助函数

        /// <summary>
        /// Resets the cursor onto the scan centre. In RecentDatas mode with a null info, the
        /// previous centre is kept. With Position equal to the centre, both offsets are 0 and
        /// Atan2(0,0) gives angle 0.
        /// </summary>
        private void UpdateByScanInfo(Scan info)
        {
            if (Graph.DisplayMode == SectorDataGraphDisplayMode.RecentDatas)
            {
                if (info != null)
                {
                    MapPoint pt = (_projection.FromGeographic(new MapPoint(info.Location.Longitude, info.Location.Latitude)) as MapPoint);
                    _centerPt = new Point(pt.X, pt.Y);
                }
            }
            else
            {
                _centerPt = new Point(0.0,0.0);
            }

            Position = _centerPt;

            UpdateCursorVisual(); 
            FindData();
        }

        /// <summary>
        /// 查找指示的数据
        /// </summary>
        private void FindData()
        {
            if (_templated && Graph != null && Graph.ScanInfo != null)
            {
                //Data位置相对中心点的偏移
                var xDif = Position.X - _centerPt.X;
                var yDif = Position.Y - _centerPt.Y;
                if (Graph.DisplayMode == SectorDataGraphDisplayMode.RecentDatas)
                {
                    // Atan2(x, y) measures a compass bearing clockwise from +Y: offset (1,0) gives
                    // 90, (0,-1) gives 180, and (-1,0) gives -90, which becomes 270.
                    double angle = Math.Atan2(xDif, yDif) * 180 / Math.PI;

                    if (angle < 0)
                        angle += 360;

                    // The query is deferred, so Count, First and the where clause below each sort
                    // the collection again.
                    var data = from dt in Graph.RawDatas.Collection
                               orderby dt.Heading
                               select dt;

                    // Picks the line with the smallest heading at or above the angle. With
                    // headings 10, 20 and 30, angle 15 selects 20, while angle 5 or 35 selects
                    // null.
                    if (data.Count() != 0 && angle >= data.First().Heading)
                        Selected = (from dt in data
                                    where dt.Heading >= angle
                                    select dt).FirstOrDefault();
                    else
                        Selected = null;
                }
                else
                {

                    // Here Atan2(y, x) measures counter-clockwise from +X in -180..180, with no
                    // wrap: offset (1,1) gives 45 and (1,-1) gives -45, compared against Pitch.
                    double angle = Math.Atan2(yDif, xDif) * 180 / Math.PI;
                    var data = from dt in Graph.RawDatas.Collection
                               orderby dt.Pitch
                               select dt;
                    if (data.Count() != 0 && angle >= data.First().Pitch)
                        Selected = (from dt in data
                                    where dt.Pitch >= angle
                                    select dt).FirstOrDefault();
                    else
                        Selected = null;
                }
            }
        }

        /// <summary>
        /// 查找对应的数据
        /// </summary>
        /// <param name="data"></param>
        private void FindData(LidarRawData data)
        {
            Point[] result = null;
            if (Graph != null && Graph.DataSource != null && data != null)
            {
                //计算heading 所对应的索引
                var index = Graph.RawDatas.Collection.IndexOf(data);
                //计算结果集
                result = new Point[Graph.DataSource.Height];
                if (Graph.DisplayMode == SectorDataGraphDisplayMode.RecentDatas)
                {
                    // The x value is the range of gate h projected to the ground by cos(pitch).
                    // With Resolution 30 and Pitch 60, gate 0 gives 15 and gate 1 gives 30.
                    for (int h = 0; h < Graph.DataSource.Height; h++)
                        result[h] = new Point((h + 1) * data.Resolution * Math.Cos(data.Pitch * Math.PI / 180), Graph.DataSource.Data[index, h]);
                }
                else
                {
                    for (int h = 0; h < Graph.DataSource.Height; h++)
                        result[h] = new Point((h + 1) * data.Resolution, Graph.DataSource.Data[index, h]);
                }
            }
            SelectedData = result;
            if (SelectedDataChanged != null)
                SelectedDataChanged(this, new SelectedDataChangedEventArgs { Data = result });
        }

        /// <summary>
        /// 更新光标的显示状态
        /// </summary>
        private void UpdateCursorVisual()
        {
            if (_templated && Graph != null && Graph.ScanInfo != null)
            {
                // Makes WPF re-evaluate Position's effective value before the offsets are read.
                InvalidateProperty(PositionalViewportUIContainer.PositionProperty);

                //Data位置相对中心点的偏移
                double xDif = Position.X - _centerPt.X;
                double yDif = Position.Y - _centerPt.Y;
                //求方位角度
                double angle = Math.Atan2(xDif, yDif) * 180 / Math.PI;
                if (angle < 0)
                    angle += 360;
                // The rotation equals the bearing from the centre, so the cursor points away from
                // the scan location.
                _rotate.Angle = angle;
            }
        }

        #endregion
        /// <summary>
        /// Turns longitude/latitude into Web Mercator x/y, the space that Position uses in
        /// RecentDatas mode.
        /// </summary>
        private ESRI.ArcGIS.Client.Projection.WebMercator _projection = new ESRI.ArcGIS.Client.Projection.WebMercator();

    }
   
}
