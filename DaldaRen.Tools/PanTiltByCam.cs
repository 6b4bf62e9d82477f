using System.Windows;
using System.Windows.Controls;

namespace DaldaRen.Tools
{
    /// <summary>
    /// 云台指向标记：相机视场中云台要转到的位置（航向, 俯仰）
    /// </summary>
    public class PanTiltByCam : Control
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register("Position", typeof(Point), typeof(PanTiltByCam), new FrameworkPropertyMetadata(new Point()));

        public Point Position
        {
            get { return (Point)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }
    }
}
