/*
 * Hosts an AlgrithmParams object in a bindable dependency property whose default is null.
 */
using System.Windows;
using System.Windows.Controls;
using DaldaRen.Tools;

namespace DaldaRen.LUCDUXClient
{
    /// <summary>
    /// Interaction logic for AlgritmParamsSettingPanel.xaml
    /// </summary>
    public partial class AlgritmParamsSettingPanel : UserControl
    {
        /// <summary>
        /// Registered without a change callback, so setting AlgrithmParams, by code or by binding,
        /// runs no code in this class.
        /// </summary>
        public static readonly DependencyProperty AlgrithmParamsProperty =
            DependencyProperty.Register("AlgrithmParams", typeof(AlgrithmParams), typeof(AlgritmParamsSettingPanel), new FrameworkPropertyMetadata(null));
        
        public AlgritmParamsSettingPanel()
        {
            InitializeComponent();            
        }

        public AlgrithmParams AlgrithmParams
        {
            get { return (AlgrithmParams)GetValue(AlgrithmParamsProperty); }
            set { SetValue(AlgrithmParamsProperty, value); }
        }
    }
}
