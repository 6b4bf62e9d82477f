using System;
using System.Windows.Forms;

namespace PMTracerRemoter
{
    /// <summary>
    /// Edits the lidar's environment camera settings: they are read from the lidar when the panel
    /// opens and sent back by Apply.
    /// </summary>
    public class EnvCamPanel : Form
    {
        private readonly PropertyGrid _grid = new PropertyGrid { Dock = DockStyle.Fill };

        public EnvCamPanel()
        {
            Text = "环境摄像头";
            var apply = new Button { Text = "应用", Dock = DockStyle.Bottom };
            apply.Click += (s, e) =>
            {
                var cfg = _grid.SelectedObject as DaldaRen.LUCDUXService.EnvCamConfiguration;
                if (cfg == null || !Remoter.Instance.SetEnvCamConfiguration(cfg))
                    MessageBox.Show("设置环境摄像头失败");
            };
            Controls.Add(_grid);
            Controls.Add(apply);
            Load += (s, e) =>
            {
                try
                {
                    _grid.SelectedObject = Remoter.Instance.GetEnvCamConfiguration();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            };
        }
    }
}
