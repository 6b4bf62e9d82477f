/*
 * The controls of the client that the main window places: the operation mode selector, the lidar
 * state panels, the headered tool bar item and the message hint. Their looks are in Themes/Generic.xaml.
 */
using System.Windows;
using System.Windows.Controls;

namespace DaldaRen.LUCDUXClient
{
    /// <summary>
    /// 工作模式选择：模式、参数与开始/停止采集，绑定到所在窗口
    /// </summary>
    public class OperationModeSelector : Control
    {
        static OperationModeSelector()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(OperationModeSelector), new FrameworkPropertyMetadata(typeof(OperationModeSelector)));
        }
    }

    /// <summary>
    /// 激光雷达各部件状态
    /// </summary>
    public class LidarStatesPanel : Control
    {
        static LidarStatesPanel()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LidarStatesPanel), new FrameworkPropertyMetadata(typeof(LidarStatesPanel)));
        }
    }

    /// <summary>
    /// 激光雷达各部件状态，带能量系数
    /// </summary>
    public class LidarStatesPanelEx : LidarStatesPanel
    {
        static LidarStatesPanelEx()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LidarStatesPanelEx), new FrameworkPropertyMetadata(typeof(LidarStatesPanelEx)));
        }
    }

    /// <summary>
    /// 带标题的工具栏项
    /// </summary>
    public class HeaderedToolBarItem : HeaderedContentControl
    {
        static HeaderedToolBarItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HeaderedToolBarItem), new FrameworkPropertyMetadata(typeof(HeaderedToolBarItem)));
        }
    }

    /// <summary>
    /// 消息提示
    /// </summary>
    public class MessageHint : Control
    {
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(MessageHint), new FrameworkPropertyMetadata(null));

        static MessageHint()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MessageHint), new FrameworkPropertyMetadata(typeof(MessageHint)));
        }

        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
    }
}
