using System;
using DaldaRen.Tools;

namespace AreaUI
{
    /// <summary>
    /// 标绘区光标选定的原始数据改变时的事件参数
    /// </summary>
    public class SelectedRawDataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 所选的原始数据
        /// </summary>
        public LidarRawData Selected { get; set; }
    }
}
