/*
 * Combines two linked charts into one data view whose requested algorithms are set to the first
 * chart's selection plus AtmoTrans. OnApplyTemplate finds both charts, binds the first chart's X
 * origin, width and vertical cursor two-way to the second, and follows the first chart's
 * selection. Each loading callback inherited from DataView runs on the UI thread through
 * Dispatcher.Invoke and is forwarded to whichever charts exist. Each calculated data block goes to
 * every chart whose selection includes its algorithm.
 */
using System.Windows.Data;
using DaldaRen.Tools;
using System.Data.Linq;
using System;
using DaldaRen.Controls.WPF;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;


namespace DaldaRen.LUCDUXClient
{
    [TemplatePart(Name = "PART_Plot1", Type = typeof(LidarDataChartControl))]
    [TemplatePart(Name = "PART_PlotAtmoTrans", Type = typeof(LidarDataChartControl))]
    public class AtmoTransDataView : DataView
    {
        LidarDataChartControl _plot1;
        LidarDataChartControl _plotAtmoTrans;
        static AtmoTransDataView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AtmoTransDataView), new FrameworkPropertyMetadata(typeof(AtmoTransDataView)));
        }

        public override void OnApplyTemplate()
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;                
            // Both named parts are required by the binding steps that follow.
            _plot1 = Template.FindName("PART_Plot1", this) as LidarDataChartControl;
            _plotAtmoTrans = Template.FindName("PART_PlotAtmoTrans", this) as LidarDataChartControl;

            // Changing the X origin, width or vertical cursor on either chart's main plot updates
            // the other.
            _plot1.MainPlot.SetBinding(Plotter2DEx.PlotOriginXProperty, new Binding("PlotOriginX") { Source = _plotAtmoTrans.MainPlot, Mode = BindingMode.TwoWay });
            _plot1.MainPlot.SetBinding(Plotter2DEx.PlotWidthProperty, new Binding("PlotWidth") { Source = _plotAtmoTrans.MainPlot, Mode = BindingMode.TwoWay });
            _plot1.MainPlot.SetBinding(Plotter2DEx.VerticalCursorValueProperty, new Binding("VerticalCursorValue") { Source = _plotAtmoTrans.MainPlot, Mode = BindingMode.TwoWay });            

            _plot1.SelectedAlgorithmsChanged += new EventHandler<SelectedAlgrithmsChangedEventArgs>(OnSelectedAlgorithmsChanged);
            // Example: if the first chart has Mpl1 selected, the view requests Mpl1 | AtmoTrans,
            // so AtmoTrans is requested whatever the first chart shows.
            SelectedAlgrithms = _plot1.SelectedAlgrithms | Algrithm.AtmoTrans;
        }

        /// <summary>
        /// Raw data and loading progress are not passed to the charts; they receive only the begin
        /// and end signals and the calculated data below.
        /// </summary>
        public override void OnRawDatasChanged()
        {
        }

        protected override void OnLoadingProgressChanged(int progress)
        {
        }

        /// <summary>
        /// The null checks cover callbacks that arrive before OnApplyTemplate has found the charts,
        /// or in design mode, where it returns early. Invoke blocks the caller until the charts
        /// have been updated on the UI thread.
        /// </summary>
        protected override void OnLoadDataBegin()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                if (_plot1 != null)
                {
                    _plot1.OnLoading();
                }
                if (_plotAtmoTrans != null)
                {
                    _plotAtmoTrans.OnLoading();
                }
            }));
        }

        protected override void OnLoadDataEnd()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                if (_plot1 != null)
                {
                    _plot1.OnEndLoading();
                }
                if (_plotAtmoTrans != null)
                {
                    _plotAtmoTrans.OnEndLoading();
                }
            }));
        }

        protected override void OnLoadingCaculatedDataBegin()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                if (_plot1 != null)
                {
                    _plot1.OnLoadingCaculatedDataBegin();
                }
                if (_plotAtmoTrans != null)
                {
                    _plotAtmoTrans.OnLoadingCaculatedDataBegin();
                }
            }));
        }

        protected override void OnLoadingCaculatedDataEnd()
        {
            Dispatcher.Invoke(new Action(() =>
            {
                if (_plot1 != null)
                {
                    _plot1.OnLoadingCaculatedDataEnd();
                }
                if (_plotAtmoTrans != null)
                {
                    _plotAtmoTrans.OnLoadingCaculatedDataEnd();
                }
            }));
        }

        protected override void OnCaculatedDataLoaded(Algrithm algrithm, DateTime dt, Binary data, double pitch, double heading, double resolution)
        {
            Dispatcher.Invoke(new Action(()=>
            {
                // A chart takes the block only when its own selection overlaps the algorithm bit,
                // so one block may go to both charts or to neither.
                if (_plot1 != null && (_plot1.SelectedAlgrithms & algrithm) != Algrithm.None)
                {
                    _plot1.AddData(algrithm, dt, data, pitch, heading, resolution);
                }
                if (_plotAtmoTrans != null && (_plotAtmoTrans.SelectedAlgrithms & algrithm) != Algrithm.None)
                {
                    _plotAtmoTrans.AddData(algrithm, dt, data, pitch, heading, resolution);
                }
            }));
        }

        /// <summary>
        /// Recomputes the combined selection; DataView notifies once, and only on a real change.
        /// Example: if the first chart goes from Mpl1 to Mpl1 | AtmoTrans, the combined value
        /// stays Mpl1 | AtmoTrans and no notification is sent.
        /// </summary>
        private void OnSelectedAlgorithmsChanged(object sender, SelectedAlgrithmsChangedEventArgs e)
        {
            SelectedAlgrithms = _plot1.SelectedAlgrithms | Algrithm.AtmoTrans;
        }
    }
}
