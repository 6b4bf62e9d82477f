/*
 * Forwards data-loading notifications from the base view to up to two chart controls, one for
 * curves and one for horizontal extinction coefficients. Each hook marshals onto the UI thread
 * with Dispatcher.Invoke and skips any chart that is null. A computed result reaches a chart only
 * when that chart's selected algorithms include the result's algorithm.
 */
using DaldaRen.Tools;
using Microsoft.Research.DynamicDataDisplay.Charts;
using System;
using System.Data.Linq;
using System.Windows;

namespace DaldaRen.LUCDUXClient
{
    [TemplatePart(Name = "PART_CurvePlot", Type = typeof(LidarDataChartControl))]
    [TemplatePart(Name = "PART_PlotHorExtCoeff", Type = typeof(LidarDataChartControl))]
    public class HorExtCoeffDataView : DataView
    {
        /// <summary>
        /// Either chart may be null, and every call below checks for that before using it.
        /// </summary>
        private LidarDataChartControl _plotCurve;
        private LidarDataChartControl _plotHorExtCoeff;

        static HorExtCoeffDataView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(HorExtCoeffDataView), new FrameworkPropertyMetadata(typeof(HorExtCoeffDataView)));
        }

        /// <summary>
        /// Finds both charts; the view requests what either chart has selected.
        /// </summary>
        public override void OnApplyTemplate()
        {
            _plotCurve = Template.FindName("PART_CurvePlot", this) as LidarDataChartControl;
            _plotHorExtCoeff = Template.FindName("PART_PlotHorExtCoeff", this) as LidarDataChartControl;
            if (_plotCurve != null) _plotCurve.SelectedAlgorithmsChanged += OnSelectedAlgorithmsChanged;
            if (_plotHorExtCoeff != null) _plotHorExtCoeff.SelectedAlgorithmsChanged += OnSelectedAlgorithmsChanged;
            OnSelectedAlgorithmsChanged(this, null);
        }

        private void OnSelectedAlgorithmsChanged(object sender, SelectedAlgrithmsChangedEventArgs e)
        {
            SelectedAlgrithms = (_plotCurve != null ? _plotCurve.SelectedAlgrithms : Algrithm.None)
                | (_plotHorExtCoeff != null ? _plotHorExtCoeff.SelectedAlgrithms : Algrithm.None);
        }

        /// <summary>
        /// This view ignores raw data changes and load progress. Only the begin, end and
        /// computed-result hooks reach the charts.
        /// </summary>
        public override void OnRawDatasChanged()
        {
        }

        protected override void OnLoadingProgressChanged(int progress)
        {
        }

        protected override void OnLoadDataBegin()
        {
            // Dispatcher.Invoke runs the lambda synchronously on the UI thread, so the loading
            // code resumes only after both charts have been told loading began.
            Dispatcher.Invoke(
                (Action)(() =>
                {
                    if (_plotCurve != null) _plotCurve.OnLoading();
                    if (_plotHorExtCoeff != null) _plotHorExtCoeff.OnLoading();
                })
            );
        }

        protected override void OnLoadDataEnd()
        {
            Dispatcher.Invoke(
                (Action)(() =>
                {
                    if (_plotCurve != null) _plotCurve.OnEndLoading();
                    if (_plotHorExtCoeff != null) _plotHorExtCoeff.OnEndLoading();
                })
            );
        }

        protected override void OnLoadingCaculatedDataBegin()
        {
            Dispatcher.Invoke(
                (Action)(() =>
                {
                    if (_plotCurve != null) _plotCurve.OnLoadingCaculatedDataBegin();
                    if (_plotHorExtCoeff != null) _plotHorExtCoeff.OnLoadingCaculatedDataBegin();
                })
            );
        }

        protected override void OnLoadingCaculatedDataEnd()
        {
            Dispatcher.Invoke(
                (Action)(() =>
                {
                    if (_plotCurve != null) _plotCurve.OnLoadingCaculatedDataEnd();
                    if (_plotHorExtCoeff != null)
                    {
                        _plotHorExtCoeff.OnLoadingCaculatedDataEnd();
                    }
                })
            );
        }

        protected override void OnCaculatedDataLoaded(Algrithm algrithm, DateTime dt, Binary data, double pitch, double heading, double resolution)
        {
            Dispatcher.Invoke(
                (Action)(() =>
                {
                    // SelectedAlgrithms is tested as a bit set. A chart whose selection holds
                    // flags 1 and 4 gets nothing for a result tagged 2, since 5 & 2 is 0, but it
                    // does get a result tagged 4.
                    if (_plotCurve != null && (_plotCurve.SelectedAlgrithms & algrithm) != 0)
                    {
                        _plotCurve.AddData(algrithm, dt, data, pitch, heading, resolution);
                    }

                    if (_plotHorExtCoeff != null && (_plotHorExtCoeff.SelectedAlgrithms & algrithm) != 0)
                        _plotHorExtCoeff.AddData(algrithm, dt, data, pitch, heading, resolution);
                })
            );
        }
        
    }
}
