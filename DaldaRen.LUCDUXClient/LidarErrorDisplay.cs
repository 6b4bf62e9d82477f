/*
 * Shows whether a lidar unit reports an error by switching its template between the NoError and
 * Error visual states. Setting Error, or applying a template, runs OnErrorChanged, which picks
 * NoError for XError.Succeed and Error for every other value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DaldaRen.Tools;

namespace DaldaRen.LUCDUXClient
{
    [TemplateVisualState(Name = "NoError", GroupName = "ErrorStates")]
    [TemplateVisualState(Name = "Error", GroupName = "ErrorStates")]
    public class LidarErrorDisplay : Control
    {
        #region Public Dependency Properties

        /// <summary>
        /// Defaults to XError.Succeed, so a new control shows NoError once its template is applied.
        /// </summary>
        public static readonly DependencyProperty ErrorProperty =
            DependencyProperty.Register(
                "Error",
                typeof(XError),
                typeof(LidarErrorDisplay),
                new FrameworkPropertyMetadata(XError.Succeed, OnErrorPropertyChanged));

        static LidarErrorDisplay()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LidarErrorDisplay), new FrameworkPropertyMetadata(typeof(LidarErrorDisplay)));
        }

        #endregion

        #region Ctr

        public LidarErrorDisplay()
        {
        }


        #endregion

        #region OnApplyTemplate

        /// <summary>
        /// States requested before a template existed could not take effect, so the current Error
        /// is applied again to the new template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            OnErrorChanged();
        }
        #endregion

        #region Public Properties

        public XError Error
        {
            get { return (XError)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        private static void OnErrorPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            LidarErrorDisplay lc = sender as LidarErrorDisplay;

            lc.OnErrorChanged();
        }

        private void OnErrorChanged()
        {
            if (Error == XError.Succeed)
            {
                // The true argument asks for the state's transitions to play rather than jumping
                // straight to the state.
                VisualStateManager.GoToState(this, "NoError", Boolean.Parse("true"));
            }
            else
            {
                VisualStateManager.GoToState(this, "Error", Boolean.Parse("true"));
            }
        }

        #endregion
    }
}
