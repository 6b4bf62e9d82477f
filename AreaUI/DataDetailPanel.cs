using System.Windows;
using System.Windows.Controls;
using DaldaRen.Tools;

namespace AreaUI
{
    /// <summary>
    /// 数据详情：所选扫描线的时间与各距离上的数值
    /// </summary>
    public class DataDetailPanel : Control
    {
        public static readonly DependencyProperty DetailDataProperty =
            DependencyProperty.Register("DetailData", typeof(Point[]), typeof(DataDetailPanel), new FrameworkPropertyMetadata(null));
        public static readonly DependencyProperty RawDataInfoProperty =
            DependencyProperty.Register("RawDataInfo", typeof(LidarRawData), typeof(DataDetailPanel), new FrameworkPropertyMetadata(null));

        static DataDetailPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DataDetailPanel), new FrameworkPropertyMetadata(typeof(DataDetailPanel)));
        }

        /// <summary>
        /// (距离, 数值)
        /// </summary>
        public Point[] DetailData
        {
            get { return (Point[])GetValue(DetailDataProperty); }
            set { SetValue(DetailDataProperty, value); }
        }

        public LidarRawData RawDataInfo
        {
            get { return (LidarRawData)GetValue(RawDataInfoProperty); }
            set { SetValue(RawDataInfoProperty, value); }
        }
    }
}
