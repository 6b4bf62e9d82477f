// Stand-in for the PMTMX cloud relay client and its sign-in service. The relay is a server that
// commands the lidars connected to it and cannot be had here, so every sign-in is refused and no
// identity is ever held.
using System.Windows;
using System.Windows.Controls;

namespace PMTMX
{
    public class MXClient
    {
        public enum ERROR_CODE
        {
            ERR_NONE,
            ERR_SERVER_UNREACHABLE,
        }
    }

    public class MXProxy : MXClient
    {
        public string ServiceURL { get; set; }

        /// <summary>Null: nobody is signed in.</summary>
        public string UserName { get; private set; }

        /// <summary>Whether a signed-in identity is held; never, here.</summary>
        public bool CheckIDInfo()
        {
            return UserName != null;
        }

        public ERROR_CODE Login()
        {
            return ERROR_CODE.ERR_SERVER_UNREACHABLE;
        }

        public void Logout()
        {
            UserName = null;
        }
    }

    public enum LoginResult
    {
        Success,
        UserInfoInvalid,
    }

    /// <summary>
    /// The sign-in dialog: OK signs in through MXClient; a refusal is shown and the dialog stays open.
    /// </summary>
    public class LoginSetupDlg : Window
    {
        private readonly TextBlock _message = new TextBlock { Margin = new Thickness(4) };

        public LoginSetupDlg()
        {
            Title = "登录云端";
            SizeToContent = SizeToContent.WidthAndHeight;
            var ok = new Button { Content = "登录", Margin = new Thickness(4), IsDefault = true };
            ok.Click += (s, e) =>
            {
                if (MXClient.Login() == PMTMX.MXClient.ERROR_CODE.ERR_NONE)
                    DialogResult = true;
                else
                    _message.Text = "无法连接云端服务器。";
            };
            var cancel = new Button { Content = "取消", Margin = new Thickness(4), IsCancel = true };
            var panel = new StackPanel();
            panel.Children.Add(_message);
            panel.Children.Add(ok);
            panel.Children.Add(cancel);
            Content = panel;
            Loaded += (s, e) =>
            {
                if (InitReason == LoginResult.UserInfoInvalid)
                    _message.Text = "需要用户信息登录云端。";
            };
        }

        public MXProxy MXClient { get; set; }

        public LoginResult InitReason { get; set; }
    }
}
