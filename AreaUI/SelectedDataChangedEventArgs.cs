using System;
using System.Windows;

namespace AreaUI
{
    /// <summary>
    /// 标绘区光标选定的数据改变时的事件参数
    /// </summary>
    public class SelectedDataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 所选数据
        /// </summary>
        public Point[] Data { get; set; }
    }
}
