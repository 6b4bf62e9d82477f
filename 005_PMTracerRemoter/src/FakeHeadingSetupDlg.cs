using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace PMTracerRemoter
{
    /// <summary>
    /// Shows the heading the lidar takes at start-up and sends a new one.
    /// </summary>
    public class FakeHeadingSetupDlg : Window
    {
        private readonly TextBox _heading = new TextBox { Margin = new Thickness(4), Width = 120 };
        private readonly TextBlock _message = new TextBlock { Margin = new Thickness(4) };

        public FakeHeadingSetupDlg()
        {
            Title = "设置初始航向";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var ok = new Button { Content = "设置", Margin = new Thickness(4), IsDefault = true };
            ok.Click += (s, e) =>
            {
                float heading;
                if (!float.TryParse(_heading.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out heading))
                    _message.Text = "航向无效";
                else if (Remoter.Instance.SetFakeHeadingOnInit(heading))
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
            Loaded += (s, e) => _heading.Text = Remoter.Instance.GetFakeHeadingOnInit().ToString(CultureInfo.CurrentCulture);
        }
    }
}
