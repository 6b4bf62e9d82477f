using AreaUI;
using System.Windows;
using System.Windows.Controls;

namespace PMTracerRemoter
{
    /// <summary>
    /// Shows the heading the lidar takes at start-up and sends a new one.
    /// </summary>
    public class FakeHeadingSetupDlg : Window
    {
        private readonly HeadingAdjustControl _heading = new HeadingAdjustControl { Margin = new Thickness(4), Width = 160 };
        private readonly TextBlock _message = new TextBlock { Margin = new Thickness(4) };

        public FakeHeadingSetupDlg()
        {
            Title = "设置初始航向";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var ok = new Button { Content = "设置", Margin = new Thickness(4), IsDefault = true };
            ok.Click += (s, e) =>
            {
                if (Remoter.Instance.SetFakeHeadingOnInit(_heading.Angle))
                    DialogResult = true;
                else
                    _message.Text = "设置失败";
            };
            var panel = new StackPanel();
            panel.Children.Add(_heading);
            panel.Children.Add(_message);
            panel.Children.Add(ok);
            panel.Children.Add(new Button { Content = "取消", Margin = new Thickness(4), IsCancel = true });
            Content = panel;
            Loaded += (s, e) => _heading.Angle = Remoter.Instance.GetFakeHeadingOnInit();
        }
    }
}
