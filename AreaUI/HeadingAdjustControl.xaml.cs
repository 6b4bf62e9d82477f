using System.Windows;
using System.Windows.Controls;

namespace AreaUI
{
    /// <summary>
    /// HeadingAdjustControl.xaml 的交互逻辑
    /// </summary>
    public partial class HeadingAdjustControl : UserControl
    {
        public HeadingAdjustControl()
        {
            this.InitializeComponent();
        }

        #region 依赖属性

        /// <summary>
        /// 当前方位
        /// </summary>
        public float Angle
        {
            // The metadata default is cast to float because WPF rejects a default value whose type
            // differs from the property type.
            get { return (float)GetValue(AngleProperty); }
            set { SetValue(AngleProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Angle.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty AngleProperty =
            DependencyProperty.Register("Angle", typeof(float), typeof(HeadingAdjustControl), new PropertyMetadata((float)0));

        #endregion



        /// <summary>
        /// Each click moves the heading by one, and the value never wraps at 0 or 360.
        /// </summary>
        private void btnTurnLeftMax_Click(object sender, RoutedEventArgs e)
        {
            Angle -= 1;
        }

        private void btnTurnRightMax_Click(object sender, RoutedEventArgs e)
        {
            Angle += 1; 
        }
    }
}
