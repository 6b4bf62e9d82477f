using DaldaRen.Tools;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PMTracerRemoter
{
    /// <summary>
    /// Switches the lidar between its normal and on-board modes. Ticking asks for on-board mode,
    /// unticking for normal mode; CancelRequest puts the switch back when the lidar refused. Mode
    /// shows the lidar's current mode without asking for it.
    /// </summary>
    public class LidarModeSwitch : ContentControl
    {
        public static readonly DependencyProperty ModeProperty =
            DependencyProperty.Register("Mode", typeof(LidarMode), typeof(LidarModeSwitch), new FrameworkPropertyMetadata(LidarMode.Local, OnModePropertyChanged));

        private readonly CheckBox _onBoard = new CheckBox { Content = "车载模式", Margin = new Thickness(2) };
        private bool _cancelling;

        public LidarModeSwitch()
        {
            _onBoard.Checked += (s, e) => Raise(RequestOnBoardMode);
            _onBoard.Unchecked += (s, e) => Raise(RequestNormalMode);
            Content = _onBoard;
        }

        public LidarMode Mode
        {
            get { return (LidarMode)GetValue(ModeProperty); }
            set { SetValue(ModeProperty, value); }
        }

        private static void OnModePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var me = (LidarModeSwitch)sender;
            me._cancelling = true;
            me._onBoard.IsChecked = (LidarMode)args.NewValue == LidarMode.OnBoard;
            me._cancelling = false;
        }

        public event EventHandler RequestNormalMode;
        public event EventHandler RequestOnBoardMode;

        public void CancelRequest()
        {
            _cancelling = true;
            _onBoard.IsChecked = !_onBoard.IsChecked;
            _cancelling = false;
        }

        private void Raise(EventHandler handler)
        {
            if (!_cancelling && handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
