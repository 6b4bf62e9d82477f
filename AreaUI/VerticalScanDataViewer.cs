/*
 * Hosts one SectorDataGraph, created with the control and exposed read-only; its look comes from
 * the type's default style.
 */
using System.Windows;
using System.Windows.Controls;
using DaldaRen.Controls.WPF;
using DynamicDataDisplay = Microsoft.Research.DynamicDataDisplay;
using DaldaRen.LUCDUXClient;
using DaldaRen.Tools;

namespace AreaUI
{
    public class VerticalScanDataViewer: Control
    {
        static VerticalScanDataViewer()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(VerticalScanDataViewer), new FrameworkPropertyMetadata(typeof(VerticalScanDataViewer)));
        }

        private SectorDataGraph _dataGraph = null;
        private SectorDataCursor _dataCursor = null;
        private SectorDataCursorSegment _dataCursorSegment = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public VerticalScanDataViewer()
        {
            // Created once per instance, so DataGraph always returns this same object and callers
            // cannot replace it.
            _dataGraph = new SectorDataGraph();
            
        }
        /// <summary>
        /// 绘图容器
        /// </summary>
        public SectorDataGraph DataGraph
        {
            get { return _dataGraph; }
        }
    }
}
