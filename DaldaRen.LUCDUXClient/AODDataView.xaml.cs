/*
 * Hosts two charts whose view ranges move together and feeds them calculated data. After the
 * template is applied, two-way bindings tie the first chart's origin, width and vertical cursor to
 * the second's. The view's SelectedAlgrithms always equals the first chart's selection with
 * AODRatio added. Loader notifications arriving through DataView are marshalled to the UI thread
 * with Dispatcher.Invoke and forwarded to whichever charts exist. Each calculated data block goes
 * only to the charts whose selection includes its algorithm.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Research.DynamicDataDisplay.PointMarkers;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using System.ComponentModel;
using Microsoft.Research.DynamicDataDisplay;

using DaldaRen.Controls.WPF;
using DaldaRen.Tools;
using PMTracer;
using System.Data.Linq;

namespace DaldaRen.LUCDUXClient
{
    [TemplatePart(Name = "PART_Plot1", Type = typeof(LidarDataChartControl))]
    [TemplatePart(Name = "PART_PlotAOD", Type = typeof(LidarDataChartControl))]
    public class AODDataView : DataView
    {
        /// <summary>
        /// Makes the control look up a style keyed by AODDataView. That style's template must
        /// contain both PART_Plot1 and PART_PlotAOD.
        /// </summary>
        static AODDataView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AODDataView), new FrameworkPropertyMetadata(typeof(AODDataView)));
        }

        LidarDataChartControl _plot1;
        LidarDataChartControl _plotAOD;

        public override void OnApplyTemplate()
        {
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // Both parts are required. If the template lacks either one, its field stays null and
            // the next SetBinding call throws.
            _plot1 = this.Template.FindName("PART_Plot1", this) as LidarDataChartControl;
            _plotAOD = this.Template.FindName("PART_PlotAOD", this) as LidarDataChartControl;

            // The binding lives on _plot1 with _plotAOD as its source. Because it is TwoWay,
            // panning or zooming either chart moves the other. The width and cursor bindings below
            // work the same way.
            _plot1.MainPlot.SetBinding(
                Plotter2DEx.PlotOriginXProperty,
                new Binding("PlotOriginX")
                {
                    Source = _plotAOD.MainPlot,
                    Mode = BindingMode.TwoWay,
                });

            _plot1.MainPlot.SetBinding(
                Plotter2DEx.PlotWidthProperty,
                new Binding("PlotWidth")
                {
                    Source = _plotAOD.MainPlot,
                    Mode = BindingMode.TwoWay,
                });

            _plot1.MainPlot.SetBinding(
                Plotter2DEx.VerticalCursorValueProperty,
                new Binding("VerticalCursorValue")
                {
                    Source = _plotAOD.MainPlot,
                    Mode = BindingMode.TwoWay,
                });

            _plot1.SelectedAlgorithmsChanged += OnSelectedAlgorithmsChanged;
            // AODRatio is ORed in, so it is part of every recalculation request DataView sends to
            // the loader. For example, a chart selection of None still yields AODRatio. Assigning
            // the property raises SelectedAlgrithmsChanged through DataView when the value
            // changes.
            this.SelectedAlgrithms = _plot1.SelectedAlgrithms | Algrithm.AODRatio;
        }

        /// <summary>
        /// Raw data changes need no action here, because both charts are filled only from
        /// calculated data.
        /// </summary>
        public override void OnRawDatasChanged()
        {

        }
        protected override void OnLoadingProgressChanged(int progress)
        {

        }

        protected override void OnLoadDataBegin()
        {
            // Invoke blocks the loader's thread until both charts have entered their loading
            // state, so the begin step finishes before the loader continues. The charts are null
            // until the template is applied, which is why each one is checked.
            this.Dispatcher.Invoke(new Action(
                () =>
                {
                    if (_plot1 != null)
                    {
                        _plot1.OnLoading();
                    }

                    if (_plotAOD != null)
                    {
                        _plotAOD.OnLoading();
                    }
                }));
        }

        protected override void OnLoadDataEnd()
        {
            this.Dispatcher.Invoke(new Action(
                () =>
                {
                    if (_plot1 != null)
                    {
                        _plot1.OnEndLoading();
                    }

                    if (_plotAOD != null)
                    {
                        _plotAOD.OnEndLoading();
                    }
                }));
        }

        protected override void OnLoadingCaculatedDataBegin()
        {
            this.Dispatcher.Invoke(new Action(
                () =>
                {
                    if (_plot1 != null)
                    {
                        _plot1.OnLoadingCaculatedDataBegin();
                    }
                    if (_plotAOD != null)
                    {
                        _plotAOD.OnLoadingCaculatedDataBegin();
                    }
                }));
        }

        protected override void OnLoadingCaculatedDataEnd()
        {
            this.Dispatcher.Invoke(new Action(
                () =>
                {
                    if (_plot1 != null)
                    {
                        _plot1.OnLoadingCaculatedDataEnd();
                    }
                    if (_plotAOD != null)
                    {
                        _plotAOD.OnLoadingCaculatedDataEnd();
                    }
                }));
        }

        protected override void OnCaculatedDataLoaded(Algrithm algrithm, DateTime dt, Binary data, double pitch, double heading, double resolution)
        {
            this.Dispatcher.Invoke(new Action(
                () =>
                {
                    if (_plot1 != null)
                    {
                        // Algrithm values are combined as flags, so a block reaches a chart only
                        // when its algorithm bit is in that chart's selection. For example, a
                        // block tagged AODRatio is skipped by a chart whose selection lacks
                        // AODRatio. The same block can be added to both charts.
                        if ((_plot1.SelectedAlgrithms & algrithm) != Algrithm.None)
                        {
                            _plot1.AddData(
                                algrithm,
                                dt,
                                data,
                                pitch,
                                heading,
                                resolution);
                        }
                    }

                    if (_plotAOD != null)
                    {
                        if ((_plotAOD.SelectedAlgrithms & algrithm) != Algrithm.None)
                        {
                            _plotAOD.AddData(
                                algrithm,
                                dt,
                                data,
                                pitch,
                                heading,
                                resolution);
                        }
                    }

                }));
        }

        /// <summary>
        /// Recomputes from _plot1 rather than from the event args, so AODRatio stays selected
        /// whatever the user picks. DataView raises the change once; if the combined value is
        /// unchanged, as when the user toggles only AODRatio on the chart, nothing is raised.
        /// </summary>
        void OnSelectedAlgorithmsChanged(object sender, SelectedAlgrithmsChangedEventArgs e)
        {
            this.SelectedAlgrithms = _plot1.SelectedAlgrithms | Algrithm.AODRatio;
        }
    }
}
