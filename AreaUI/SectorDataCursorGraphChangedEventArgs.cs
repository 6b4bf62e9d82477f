using System;
using DaldaRen.LUCDUXClient;

namespace AreaUI
{
    /// <summary>
    /// 标绘区光标关联的绘图容器改变时的事件参数
    /// </summary>
    public class SectorDataCursorGraphChangedEventArgs : EventArgs
    {
        /// <summary>
        /// 改变前的值
        /// </summary>
        public SectorDataGraph OldGraph { get; set; }
        /// <summary>
        /// 改变后的值
        /// </summary>
        public SectorDataGraph NewGraph { get; set; }
    }
}
