/*
 * Templated WPF panel for reaching a terminal through a cloud service. The user enters a terminal
 * name and presses the button or Enter, and the panel raises DoConnectPMT with that name or
 * DisconnectPMT, chosen by IsRunning. IsRunning drives the RunningState group. AccessingStates
 * drives the AccessingState group and hands over to ConnectingState for the terminal's own state
 * once access is Ok. OnApplyTemplate hooks the parts, replays all three properties and greets the
 * stored user or asks for a login, and a separate button opens a login dialog.
 */
namespace PMTracerRemoter
{
    using DaldaRen.Controls.WPF;
    using DaldaRen.Tools;
    using PMTMX;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    [TemplateVisualState(GroupName = "AccessingState", Name = "Idle")]
    [TemplateVisualState(GroupName = "AccessingState", Name = "Connecting")]
    [TemplateVisualState(GroupName = "AccessingState", Name = "Ok")]
    [TemplateVisualState(GroupName = "AccessingState", Name = "AccessDenied")]
    [TemplateVisualState(GroupName = "AccessingState", Name = "ServerNotReachable")]
    [TemplateVisualState(GroupName = "AccessingState", Name = "PMTDevNotExists")]
    [TemplateVisualState(GroupName = "AccessingState", Name = "PMTOffLine")]
    [TemplateVisualState(GroupName = "AccessingState", Name = "PMTOnLine")]
    [TemplateVisualState(GroupName = "AccessingState", Name = "PMTConnecting")]
    [TemplateVisualState(GroupName = "RunningState", Name = "Running")]
    [TemplateVisualState(GroupName = "RunningState", Name = "NotRunning")]
    public class TerminalPanelOnCloud : Control
    {
        /// <summary>
        /// Filled in OnApplyTemplate. The state callbacks never touch these fields; they call
        /// VisualStateManager directly, which finds no states before a template exists.
        /// </summary>
        private EditBox _hostBox;
        private Button _btnChange;
        private TextBlock _userNameBox;
        private Button _btnSetupLogin;

        /// <summary>
        /// PMTName has no callback and is not read here; the name sent with DoConnectPMT comes from
        /// the host box.
        /// </summary>
        public static readonly DependencyProperty PMTNameProperty =
            DependencyProperty.Register("PMTName", typeof(string), typeof(TerminalPanelOnCloud),
                new UIPropertyMetadata((PropertyChangedCallback)null));

        public static readonly DependencyProperty IsRunningProperty =
            DependencyProperty.Register("IsRunning", typeof(bool), typeof(TerminalPanelOnCloud),
                new UIPropertyMetadata(false, OnIsRunningPropertyChanged));
        /// <summary>
        /// Defaults to Idle for cloud access and Offline for the terminal.
        /// </summary>
        public static readonly DependencyProperty AccessingStatesProperty =
            DependencyProperty.Register("AccessingStates", typeof(PMTCloudConnectingStates), typeof(TerminalPanelOnCloud),
                new UIPropertyMetadata(PMTCloudConnectingStates.Idle, OnAccessingStatesPropertyChanged));
        public static readonly DependencyProperty ConnectingStateProperty =
            DependencyProperty.Register("ConnectingState", typeof(RemoterState), typeof(TerminalPanelOnCloud),
                new UIPropertyMetadata(RemoterState.Offline, OnConnectingStatePropertyChanged));
        static TerminalPanelOnCloud()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TerminalPanelOnCloud),
                new FrameworkPropertyMetadata(typeof(TerminalPanelOnCloud)));
        }
        public string PMTName
        {
            get { return (string)GetValue(PMTNameProperty); }
            set { SetValue(PMTNameProperty, value); }
        }

        public bool IsRunning
        {
            get { return (bool)GetValue(IsRunningProperty); }
            set { SetValue(IsRunningProperty, value); }
        }
        static void OnIsRunningPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((TerminalPanelOnCloud)sender).OnIsRunningChanged((bool)args.NewValue);
        }
        void OnIsRunningChanged(bool isRunning)
        {
            if (isRunning)
                VisualStateManager.GoToState(this, "Running", true);
            else
                VisualStateManager.GoToState(this, "NotRunning", true);
        }
        public PMTCloudConnectingStates AccessingStates
        {
            get { return (PMTCloudConnectingStates)GetValue(AccessingStatesProperty); }
            set { SetValue(AccessingStatesProperty, value); }
        }
        static void OnAccessingStatesPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((TerminalPanelOnCloud)sender).OnAccessingStatesChanged((PMTCloudConnectingStates)args.NewValue);
        }
        /// <summary>
        /// ServerNotReachable shares the Connecting visual state, so an unreachable server looks
        /// like an attempt in progress. Any value without a case leaves the current visual state.
        /// </summary>
        void OnAccessingStatesChanged(PMTCloudConnectingStates state)
        {
            switch (state)
            {
                case PMTCloudConnectingStates.AccessDenied:
                    VisualStateManager.GoToState(this, "AccessDenied", true);
                    break;

                case PMTCloudConnectingStates.Connecting:
                case PMTCloudConnectingStates.ServerNotReachable:
                    VisualStateManager.GoToState(this, "Connecting", true);
                    break;

                case PMTCloudConnectingStates.Idle:
                    VisualStateManager.GoToState(this, "Idle", true);
                    break;

                // Once access is Ok, the terminal-level state decides whether PMTOffLine,
                // PMTConnecting or PMTOnLine is shown.
                case PMTCloudConnectingStates.Ok:
                    OnConnectingStateChanged(ConnectingState);
                    break;
                case PMTCloudConnectingStates.PMTDevNotExists:
                    VisualStateManager.GoToState(this, "PMTDevNotExists", true);
                    break;
            }
        }
        public RemoterState ConnectingState
        {
            get { return (RemoterState)GetValue(ConnectingStateProperty); }
            set { SetValue(ConnectingStateProperty, value); }
        }
        static void OnConnectingStatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((TerminalPanelOnCloud)sender).OnConnectingStateChanged((RemoterState)args.NewValue);
        }
        void OnConnectingStateChanged(RemoterState state)
        {
            // Example: if ConnectingState turns OnLine while AccessingStates is still Connecting,
            // nothing changes; PMTOnLine appears only when AccessingStates later becomes Ok and
            // calls back in here.
            if (AccessingStates != PMTCloudConnectingStates.Ok)
                return;
            switch (state)
            {
                case RemoterState.Offline:
                    VisualStateManager.GoToState(this, "PMTOffLine", true);
                    break;
                case RemoterState.Connecting:
                    VisualStateManager.GoToState(this, "PMTConnecting", true);
                    break;
                case RemoterState.OnLine:
                    VisualStateManager.GoToState(this, "PMTOnLine", true);
                    break;
            }
        }
        public override void OnApplyTemplate()
        {
            // The template must supply PART_btnChangeHost, PART_txtHost, txtUserName and
            // btnStupLogin with these types, since each is used within this method.
            _btnChange = Template.FindName("PART_btnChangeHost", this) as Button;
            _btnChange.Click += btnChange_Click;
            _hostBox = Template.FindName("PART_txtHost", this) as EditBox;
            _hostBox.KeyDown += hostBox_KeyDown;
            _userNameBox = Template.FindName("txtUserName", this) as TextBlock;
            _btnSetupLogin = Template.FindName("btnStupLogin", this) as Button;
            _btnSetupLogin.Click += _btnSetupLogin_Click;

            // Replays all three properties, because earlier changes had no template to act on.
            // AccessingStates runs before ConnectingState, and the latter does nothing unless
            // access is Ok.
            OnIsRunningChanged(IsRunning);
            OnAccessingStatesChanged(AccessingStates);
            OnConnectingStateChanged(ConnectingState);

            // Unlike the login handler, this proxy is used without setting ServiceURL; the label
            // greets its UserName when the stored identity checks out, otherwise it asks for a
            // cloud login.
            MXProxy proxy = new MXProxy();
            if (proxy.CheckIDInfo())
            {
                _userNameBox.Text = string.Format("你好, {0}", proxy.UserName);
            }
            else
            {
                _userNameBox.Text = "需要用户信息登录云端。";
            }
        }

        
        /// <summary>
        /// Gives the dialog a proxy pointed at the configured Server setting, with InitReason
        /// saying whether the stored identity already checks out. A true result updates the
        /// greeting, and Logout runs whatever the result.
        /// </summary>
        void _btnSetupLogin_Click(object sender, RoutedEventArgs e)
        {
            LoginSetupDlg loginDlg = new LoginSetupDlg();
            MXProxy mxProxy = new MXProxy();
            mxProxy.ServiceURL = PMTracerRemoter.Properties.Settings.Default.Server;
            loginDlg.MXClient = mxProxy;
            if (mxProxy.CheckIDInfo())
                loginDlg.InitReason = LoginResult.Success;
            else
                loginDlg.InitReason = LoginResult.UserInfoInvalid;

            if (loginDlg.ShowDialog() == true)
            {
                _userNameBox.Text = string.Format("欢迎，{0}", mxProxy.UserName);
            } 
            mxProxy.Logout();
        }
        void btnChange_Click(object sender, RoutedEventArgs e)
        {
            DoChangeHost();
        }
        /// <summary>
        /// Enter works whenever the box has text; the button is never disabled in this panel, so
        /// repeated presses raise repeated requests.
        /// </summary>
        void hostBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return && !string.IsNullOrEmpty(_hostBox.TextValue))
                DoChangeHost();
        }
        /// <summary>
        /// Chooses only by IsRunning; with no subscriber the press does nothing.
        /// </summary>
        void DoChangeHost()
        {
            if (IsRunning)
            {
                if (DisconnectPMT != null)
                    DisconnectPMT(this, new EventArgs());
            }
            else
            {
                if (DoConnectPMT != null)
                    DoConnectPMT(this, new RequestAccessPMTEventArgs() { PMTName = _hostBox.TextValue });
            }
        }

        public event EventHandler<RequestAccessPMTEventArgs> DoConnectPMT;
        public event EventHandler DisconnectPMT;
    }
    public class RequestAccessPMTEventArgs : EventArgs
    {
        /// <summary>
        /// Raw host box text; it may be empty when the request came from the button.
        /// </summary>
        public string PMTName
        {
            get;
            set;
        }
    }
}
