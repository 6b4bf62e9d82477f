/*
 * Builds or edits an AlgrithmParams object and writes it to disk as XML. When the window loads,
 * FileName sets the mode: if it is null, the dialog starts from the caller's Params or
 * AlgrithmParams.Default; otherwise it reads that file and closes if the file is missing or fails
 * to deserialize. The overlap table is shown in three parallel columns and can be replaced from a
 * space-separated text file. UpdateOverlap writes those arrays back into the same params object
 * that Save and Save As serialize. A successful Save As stores the chosen path in FileName, so
 * later saves overwrite that file and Cancel stops asking for confirmation.
 */
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Collections.Generic;

using DaldaRen.Tools;
using System;

namespace DaldaRen.LUCDUXClient
{
    /// <summary>
    /// CreateCPFDlg.xaml 的交互逻辑
    /// </summary>
    public partial class CreateCPFDlg : Window
    {
        private AlgrithmParams _params;
        /// <summary>
        /// Assign this before the window loads. In create mode a non-null value is kept instead of
        /// the defaults. In edit mode the file's contents replace it. Assigning it later does not
        /// refresh the panel or the overlap columns.
        /// </summary>
        public AlgrithmParams Params
        {
            get
            {
                return _params;
            }
            set
            {
                if (_params != value)
                {
                    _params = value;
                }
            }
        }

        public CreateCPFDlg()
        {
            InitializeComponent();
            this.Loaded += CreateCPFDlg_Loaded;
        }

        void CreateCPFDlg_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.FileName == null)
            {
                this.Title = "创建反演参数配置文件";

                if (_params == null)
                {
                    _params = AlgrithmParams.Default;
                }
            }
            else
            {
                this.Title = "编辑反演参数配置文件";

                if (File.Exists(this.FileName))
                {
                    try
                    {
                        // Any exception from deserialization closes the dialog before the panel is
                        // bound, so a file that cannot be read is never shown half-loaded.
                        _params = Serializer.FromXMLFile<AlgrithmParams>(this.FileName);
                    }
                    catch
                    {
                        MessageBox.Show(string.Format("文件解析失败，错误的文件格式!\n{0}", this.FileName));
                        this.Close();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("文件不存在!\n{0}", this.FileName));
                    this.Close();
                    return;
                }
            }

            this.algorithmParamPanel.AlgrithmParams = _params;

            // The index column is derived from position, one row per OverlapA entry, at a step of
            // 15: with three entries the indices are 15, 30 and 45.
            float[] index = new float[_params.OverlapA.Length];
            for (int i = 0; i < _params.OverlapA.Length; i++)
            {
                index[i] = (i + 1) * 15;
            }
            this.UpdateOverlap(index, _params.OverlapA, _params.OverlapB);
        }

        public static readonly DependencyProperty FileNameProperty =
            DependencyProperty.Register(
            "FileName",
            typeof(string),
            typeof(CreateCPFDlg),
            new FrameworkPropertyMetadata(null));

        public string FileName
        {
            get
            {
                return (string)GetValue(FileNameProperty);
            }
            set
            {
                SetValue(FileNameProperty, value);
            }
        }

        private void BtnSelectOverlap_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog();

            var r = dlg.ShowDialog();

            if (r == true)
            {
                try
                {
                    this.LoadOverlapFile(dlg.FileName);
                }
                catch
                {
                    MessageBox.Show("Overlap文件格式不正确。");
                }
            }
        }

        /// <summary>
        /// Each line must hold at least three space-separated fields, and the first must parse as a
        /// float. A second or third field that is not numeric is recorded as 1, so "15 0.8 x" gives
        /// index 15, A 0.8 and B 1. A blank line, or one with fewer fields, throws before anything
        /// is applied, and BtnSelectOverlap_Click shows the error. Numbers parse with the current
        /// culture. _params must already be set, because UpdateOverlap writes into it.
        /// </summary>
        public void LoadOverlapFile(string fileName)
        {
            char[] split = new char[] { ' ' };
            string line = null;

            var overlapA = new List<float>();
            var overlapB = new List<float>();
            var indexes = new List<float>();

            using (var reader = new StreamReader(fileName))
            {
                float value = 0;
                while ((line = reader.ReadLine()) != null)
                {
                    var items = line.Split(split, StringSplitOptions.RemoveEmptyEntries);

                    indexes.Add(float.Parse(items[0]));

                    if (float.TryParse(items[1], out value))
	                {
		                overlapA.Add(value);
	                }
                    else
                    {
                        overlapA.Add(1);
                    }

                    if (float.TryParse(items[2], out value))
	                {
		                overlapB.Add(value);
	                }
                    else
                    {
                        overlapB.Add(1);
                    }
                }
                reader.Close();
            }

            this.UpdateOverlap(indexes.ToArray(), overlapA.ToArray(), overlapB.ToArray());
        }

        /// <summary>
        /// Replaces the array references on _params, then rebinds the three columns. The index
        /// array is used for display only and is never stored in the params.
        /// </summary>
        private void UpdateOverlap(float[] indexs, float[] overlapA, float[] overlapB)
        {
            _params.OverlapA = overlapA;
            _params.OverlapB = overlapB;

            this.overlapIndexCol.ItemsSource = indexs;
            this.overlapACol.ItemsSource = overlapA;
            this.overlapBCol.ItemsSource = overlapB;
        }

        /// <summary>
        /// With no path there is nothing to overwrite, so the click goes on to Save As instead.
        /// </summary>
        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            if(this.FileName == null)
            {
                this.SaveAs();
                return;
            }

            try
            {
                Serializer.ToXMLFile(_params, this.FileName);
            }
            catch
            {
                MessageBox.Show("保存文件失败，请重试。");
            }
        }

        private void BtnSaveAs_Click(object sender, RoutedEventArgs e)
        {
            this.SaveAs();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The dialog asks for confirmation only while no file is associated with it. Once a
            // file has been opened or saved, Cancel closes the window directly.
            if(this.FileName == null)
            {
                if (MessageBox.Show("内容尚未保存，是否放弃编辑的内容并关闭窗口?\n选择\"是\"内容将不会被保存。", "提示", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return;
                }
            }
            this.Close();
        }

        private void SaveAs()
        {
            var dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Title = "保存文件";
            dlg.DefaultExt = "cpf";
            dlg.Filter = "反演参数配置文件|*.cpf";
            dlg.CheckPathExists = true;
            // With AddExtension and DefaultExt, a name typed without an extension is saved with
            // .cpf added.
            dlg.AddExtension = true;
            dlg.OverwritePrompt = true;

            var r = dlg.ShowDialog();

            if (r == true)
            {
                try
                {
                    Serializer.ToXMLFile(_params, dlg.FileName);
                }
                catch
                {
                    MessageBox.Show("保存文件失败，请重试。");
                    return;
                }

                // Set only after the write succeeds, so a failed or cancelled save leaves Save and
                // Cancel behaving as before.
                this.FileName = dlg.FileName;
            }
        }
    }
}
