/*
 * Hosts an AlgrithmParams object in a bindable dependency property and edits its values in a grid.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DaldaRen.Tools;

namespace DaldaRen.LUCDUXClient
{
    /// <summary>
    /// Interaction logic for AlgritmParamsSettingPanel.xaml
    /// </summary>
    public partial class AlgritmParamsSettingPanel : UserControl
    {
        /// <summary>
        /// Setting AlgrithmParams, by code or by binding, refills the grid with its editors.
        /// </summary>
        public static readonly DependencyProperty AlgrithmParamsProperty =
            DependencyProperty.Register("AlgrithmParams", typeof(AlgrithmParams), typeof(AlgritmParamsSettingPanel), new FrameworkPropertyMetadata(null, OnAlgrithmParamsPropertyChanged));

        private static void OnAlgrithmParamsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((AlgritmParamsSettingPanel)sender).FillGrid();
        }

        /// <summary>
        /// One label and one text box, bound two-way, for each writable single-valued parameter of the instance; the tables
        /// are edited in the overlap list of the dialog.
        /// </summary>
        void FillGrid()
        {
            uniformGrid.Children.Clear();
            if (AlgrithmParams == null) return;
            foreach (var prop in typeof(AlgrithmParams).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (prop.PropertyType.IsArray || !prop.CanWrite) continue;
                uniformGrid.Children.Add(new TextBlock { Text = prop.Name, Margin = new Thickness(2) });
                var box = new TextBox { Margin = new Thickness(2) };
                box.SetBinding(TextBox.TextProperty, new Binding(prop.Name) { Source = AlgrithmParams, Mode = BindingMode.TwoWay });
                uniformGrid.Children.Add(box);
            }
        }
        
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
