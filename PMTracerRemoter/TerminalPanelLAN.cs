/*
 * Templated WPF panel for reaching a terminal over the LAN. The user types an address and presses
 * the button or Enter, and the panel raises DoConnectPMT with that text or DisconnectPMT,
 * depending on IsRemoterActived. IsRemoterActived picks the Connect or Disconnect operation state.
 * RemoterState picks the OnLine, Connecting or Offline state, the button caption, whether the
 * button is enabled and whether the host box can be edited. None of this takes effect until
 * OnApplyTemplate has found the parts, because both updaters return early while btnChange is null.
 */
using System;

namespace PMTracerRemoter
{
    using DaldaRen.Controls.WPF;
    using System.Windows;
    using System.Windows.Controls;
    using DaldaRen.Tools;
    using System.Windows.Input;


    [TemplatePart(Name = "PART_txtHost", Type = typeof(EditBox))]
    [TemplatePart(Name = "PART_btnChangeHost", Type = typeof(Button))]
    [TemplateVisualState(GroupName = "OperationStates", Name = "Connect")]
    [TemplateVisualState(GroupName = "OperationStates", Name = "Disconnect")]
    [TemplateVisualState(GroupName = "RemotorStates", Name = "OnLine")]
    [TemplateVisualState(GroupName = "RemotorStates", Name = "Connecting")]
    [TemplateVisualState(GroupName = "RemotorStates", Name = "Offline")]
    public class TerminalPanelLAN : Control
    {
        /// <summary>
        /// Template parts found in OnApplyTemplate; they stay null until then, which both state
        /// updaters check.
        /// </summary>
        private EditBox hostBox;
        private Button btnChange;

        /// <summary>
        /// HostURL has no change callback, and nothing in this class reads it.
        /// </summary>
        public static readonly DependencyProperty HostURLProperty =
            DependencyProperty.Register("HostURL", typeof(string), typeof(TerminalPanelLAN),
                new FrameworkPropertyMetadata((PropertyChangedCallback)null));

        /// <summary>
        /// Defaults to Offline, and each change re-runs UpdateState.
        /// </summary>
        public static readonly DependencyProperty RemoterStateProperty =
            DependencyProperty.Register("RemoterState", typeof(RemoterState), typeof(TerminalPanelLAN),
                new FrameworkPropertyMetadata(RemoterState.Offline, OnRemoterStatePropertyChanged));

        /// <summary>
        /// With no explicit default this starts false, and each change recomputes both visual state
        /// groups.
        /// </summary>
        public static readonly DependencyProperty IsRemoterActivedProperty =
            DependencyProperty.Register("IsRemoterActived", typeof(bool), typeof(TerminalPanelLAN),
                new FrameworkPropertyMetadata(OnIsRemoterActivedPropertyChanged));

        /// <summary>
        /// Sets the default style key to this type, so the control takes its template from the
        /// theme style keyed by TerminalPanelLAN.
        /// </summary>
        static TerminalPanelLAN()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(TerminalPanelLAN),
                new FrameworkPropertyMetadata(typeof(TerminalPanelLAN)));
        }

        /// <summary>
        /// The template must supply PART_btnChangeHost as a Button and PART_txtHost as an EditBox,
        /// because both are used right after lookup.
        /// </summary>
        public override void OnApplyTemplate()
        {
            btnChange = Template.FindName("PART_btnChangeHost", this) as Button;
            btnChange.Click += btnChange_Click;
            hostBox = Template.FindName("PART_txtHost", this) as EditBox;
            hostBox.KeyDown += hostBox_KeyDown;
            // Replays the activation state, since any changes made before templating were skipped
            // while btnChange was null.
            OnIsRemoterActivedChanged();
        }

        void hostBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter connects or disconnects only when the box holds text and the button is enabled.
            if (e.Key == Key.Return
                && !string.IsNullOrEmpty(hostBox.TextValue) && btnChange.IsEnabled)
                DoChangeHost();
        }

        public string HostURL
        {
            get { return (string)GetValue(HostURLProperty); }
            set { SetValue(HostURLProperty, value); }
        }

        public RemoterState RemoterState
        {
            get { return (RemoterState)GetValue(RemoterStateProperty); }
            set { SetValue(RemoterStateProperty, value); }
        }

        static void OnRemoterStatePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((TerminalPanelLAN)sender).UpdateState();
        }
        public bool IsRemoterActived
        {
            get { return (bool)GetValue(IsRemoterActivedProperty); }
            set { SetValue(IsRemoterActivedProperty, value); }
        }

        static void OnIsRemoterActivedPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((TerminalPanelLAN)sender).OnIsRemoterActivedChanged();
        }
        /// <summary>
        /// The Connect/Disconnect operation state is chosen here, when the template is applied and
        /// whenever IsRemoterActived changes. Before the template exists there is nothing to update.
        /// </summary>
        void OnIsRemoterActivedChanged()
        {
            if (btnChange == null)
                return;
            // Re-enables the button on every activation change, undoing the disable set in
            // DoChangeHost; UpdateState below may disable it again.
            btnChange.IsEnabled = true;
            if (IsRemoterActived)
                VisualStateManager.GoToState(this, "Disconnect", true);
            else
                VisualStateManager.GoToState(this, "Connect", true);
            UpdateState();
        }

        void UpdateState()
        {
            if (btnChange == null)
                return;
            switch (RemoterState)
            {
                case RemoterState.Offline:
                    // Offline while activated means a connect request is still pending. The panel
                    // shows Connecting with the disconnect caption and a locked box, so the user
                    // can cancel.
                    if (IsRemoterActived)
                    {
                        hostBox.IsEditing = false;
                        btnChange.Content = "断开";
                        VisualStateManager.GoToState(this, "Connecting", true);
                    }
                    else
                    {
                        hostBox.IsEditing = true;
                        btnChange.Content = "连接";
                        VisualStateManager.GoToState(this, "Offline", true);
                    }
                    // Offline always leaves the button usable, to connect or to cancel a pending
                    // attempt.
                    btnChange.IsEnabled = true;
                    break;
                case RemoterState.OnLine:
                    hostBox.IsEditing = false;
                    btnChange.Content = "断开";
                    if (!IsRemoterActived)
                        btnChange.IsEnabled = false;//这里表示别人连接上PMT，不让我连接和断开
                    else btnChange.IsEnabled = true;

                    VisualStateManager.GoToState(this, "OnLine", true);
                    break;
                // For the button, Connecting follows the same rule as OnLine: only the activated
                // side may press it. Any other RemoterState value leaves the controls as they
                // were.
                case RemoterState.Connecting:
                    VisualStateManager.GoToState(this, "Connecting", true);
                    btnChange.Content = "断开";
                    hostBox.IsEditing = false;
                    if (!IsRemoterActived)
                        btnChange.IsEnabled = false;
                    else btnChange.IsEnabled = true;
                    break;
            }
        }

        /// <summary>
        /// Both events are raised synchronously from DoChangeHost; only DoConnectPMT carries data,
        /// the host box text.
        /// </summary>
        public event EventHandler<DoConnectPMTEventArgs> DoConnectPMT;
        public event EventHandler DisconnectPMT;

        void btnChange_Click(object sender, RoutedEventArgs e)
        {
            DoChangeHost();
        }
        /// <summary>
        /// Chooses disconnect or connect from IsRemoterActived alone, not from RemoterState. A
        /// press while Offline but activated therefore sends a disconnect.
        /// </summary>
        void DoChangeHost()
        {
            if (IsRemoterActived)
            {
                if (DisconnectPMT != null)
                {
                    // The button stays disabled until a state or activation change re-enables it,
                    // so repeated clicks raise the event only once. With no subscriber the button
                    // stays enabled and nothing happens.
                    btnChange.IsEnabled = false;
                    DisconnectPMT(this, new EventArgs());
                }
                    
            }
            else
            {
                if (DoConnectPMT != null)
                {
                    // The guard is the same as in the disconnect branch. A button click can send
                    // empty text, since only the Enter key checks for text.
                    btnChange.IsEnabled = false;
                    DoConnectPMT(this, new DoConnectPMTEventArgs() { PMTConnectString = hostBox.TextValue});
                }
            }
            
        }
    }
    /// <summary>
    /// Carries the terminal address typed into the host box (host, or host:port) for a LAN connect request.
    /// </summary>
    public class DoConnectPMTEventArgs : EventArgs
    {
        /// <summary>
        /// Raw host box text at the moment of the request, with no trimming.
        /// </summary>
        public string PMTConnectString { get; set; }
    }
}
