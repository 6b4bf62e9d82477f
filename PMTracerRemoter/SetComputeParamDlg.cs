using DaldaRen.LUCDUXClient;
using DaldaRen.Tools;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;

namespace PMTracerRemoter
{
    /// <summary>
    /// Chooses the inversion parameters: the lidar's own (DefaultParams) or a .cpf file, which
    /// CreateCPFDlg creates or edits; and the PM and extinction methods (in diagnostic mode).
    /// </summary>
    public class SetComputeParamDlg : Window
    {
        private readonly RadioButton _rbDefault = new RadioButton { Content = "设备默认参数", Margin = new Thickness(4) };
        private readonly RadioButton _rbFile = new RadioButton { Content = "参数文件", Margin = new Thickness(4) };
        private readonly TextBox _file = new TextBox { Margin = new Thickness(4), MinWidth = 240 };
        private readonly ComboBox _pmMethod = new ComboBox { Margin = new Thickness(4), ItemsSource = Enum.GetValues(typeof(PMMethod)) };
        private readonly ComboBox _extMethod = new ComboBox { Margin = new Thickness(4), ItemsSource = Enum.GetValues(typeof(ExtMethod)) };
        private readonly CheckBox _setDefaultExt = new CheckBox { Content = "设为默认消光系数方法", Margin = new Thickness(4) };
        private readonly CheckBox _sync = new CheckBox { Content = "同步到雷达", Margin = new Thickness(4) };

        public SetComputeParamDlg()
        {
            Title = "反演参数";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            var panel = new StackPanel();
            panel.Children.Add(_rbDefault);
            panel.Children.Add(_rbFile);
            panel.Children.Add(_file);
            panel.Children.Add(Row(Button("浏览", Browse), Button("新建", () => OpenCPF(null)), Button("编辑", () => OpenCPF(_file.Text))));
            panel.Children.Add(_sync);
            panel.Children.Add(_pmMethod);
            panel.Children.Add(_extMethod);
            panel.Children.Add(_setDefaultExt);
            var ok = Button("确定", Accept);
            ok.IsDefault = true;
            var cancel = Button("取消", null);
            cancel.IsCancel = true;
            panel.Children.Add(Row(ok, cancel));
            Content = panel;
            Loaded += (s, e) =>
            {
                _rbDefault.IsChecked = UseDefaultParam;
                _rbFile.IsChecked = !UseDefaultParam;
                _file.Text = CPFFileName;
                _pmMethod.SelectedItem = ParticulateMatterMethod;
                _extMethod.SelectedItem = ExtinctionCoefficientMethod;
                _pmMethod.IsEnabled = _extMethod.IsEnabled = _setDefaultExt.IsEnabled = Dignostic;
            };
        }

        public bool Dignostic { get; set; }
        public bool UseDefaultParam { get; set; }
        public AlgrithmParams DefaultParams { get; set; }
        public string CPFFileName { get; set; }
        public PMMethod ParticulateMatterMethod { get; set; }
        public ExtMethod ExtinctionCoefficientMethod { get; set; }
        public bool SetDefaultExtMethod { get; set; }
        public bool SyncParams { get; set; }

        private void Browse()
        {
            var dlg = new OpenFileDialog { Filter = "反演参数配置文件|*.cpf" };
            if (dlg.ShowDialog(this) == true)
                _file.Text = dlg.FileName;
        }

        /// <summary>
        /// A null file name creates a new file from the lidar's parameters.
        /// </summary>
        private void OpenCPF(string fileName)
        {
            var dlg = new CreateCPFDlg { FileName = string.IsNullOrEmpty(fileName) ? null : fileName, Owner = this };
            if (DefaultParams != null)
                dlg.Params = DefaultParams.DeepClone();
            dlg.ShowDialog();
            if (dlg.FileName != null)
            {
                _file.Text = dlg.FileName;
                _rbFile.IsChecked = true;
            }
        }

        private void Accept()
        {
            if (_rbFile.IsChecked == true && string.IsNullOrEmpty(_file.Text))
            {
                MessageBox.Show("请选择反演参数文件");
                return;
            }
            UseDefaultParam = _rbDefault.IsChecked == true;
            CPFFileName = _file.Text;
            ParticulateMatterMethod = (PMMethod)_pmMethod.SelectedItem;
            ExtinctionCoefficientMethod = (ExtMethod)_extMethod.SelectedItem;
            SetDefaultExtMethod = _setDefaultExt.IsChecked == true;
            SyncParams = _sync.IsChecked == true;
            DialogResult = true;
        }

        private static Button Button(string text, Action click)
        {
            var button = new Button { Content = text, Margin = new Thickness(4), MinWidth = 60 };
            if (click != null)
                button.Click += (s, e) => click();
            return button;
        }

        private static StackPanel Row(params UIElement[] children)
        {
            var row = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var child in children)
                row.Children.Add(child);
            return row;
        }
    }
}
