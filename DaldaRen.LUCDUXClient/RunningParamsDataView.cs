/*
 * Plots a lidar's running parameters from RawDatas as seven lines on four charts that share one
 * time window, and forwards loading events to a companion data chart. OnApplyTemplate must run
 * first. It finds the template parts, builds the lines with legend items bound to SelectedData,
 * and fixes each chart's axis range and unit labels. It then calls OnRawDatasChanged, which
 * rebuilds every line's data source from RawDatas.Collection. SelectedData is bound to the data
 * chart's SelectedRawData, so picking a record there updates every legend value, and load
 * callbacks are run on the dispatcher thread with Invoke.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Microsoft.Research.DynamicDataDisplay;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using Microsoft.Research.DynamicDataDisplay.Charts;
using DaldaRen.Controls.WPF;
using DaldaRen.Tools;
using System.ComponentModel;
using System.Data.Linq;

namespace DaldaRen.LUCDUXClient
{
    public class RunningParamsDataView : DataView
    {
        /// <summary>
        /// Template part that supplies the selected record and receives load events. It is null
        /// until OnApplyTemplate runs, and stays null if the template has no LidarDataChartControl
        /// named PART_DataChart.
        /// </summary>
        private LidarDataChartControl _dataChart;
        private Plotter2DEx _temperatureChart,_humidityChart, _atomPressureChart,_energyChart;
        private LineGraphEx _insideTempLine, _envTempLine,_laserTempLine, _insideHumidityLine, _envHumidityLine,_atomPressureLine,_energyLine;
        /// <summary>
        /// Set once the parts and lines exist. OnRawDatasChanged checks it because RawDatas can
        /// change before the template is applied, when every line field is still null.
        /// </summary>
        private bool _templated = false;

        static RunningParamsDataView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RunningParamsDataView), new FrameworkPropertyMetadata(typeof(RunningParamsDataView)));
        }

        public override void OnApplyTemplate()
        {
            // In the designer nothing is built, so _templated stays false and OnRawDatasChanged
            // does nothing.
            if (DesignerProperties.GetIsInDesignMode(this)) return;

            _templated = true;

            this._dataChart = this.Template.FindName("PART_DataChart", this) as LidarDataChartControl;
            // The legend bindings below read SelectedData on this view, so this link from the data
            // chart drives all seven legend values.
            this.SetBinding(DataView.SelectedDataProperty, new Binding { Source = this._dataChart, Path = new PropertyPath("SelectedRawData") });
            // The view requests what the data chart has selected, like its sibling views.
            if (this._dataChart != null)
            {
                this._dataChart.SelectedAlgorithmsChanged += (sender, e) => SelectedAlgrithms = this._dataChart.SelectedAlgrithms;
                SelectedAlgrithms = this._dataChart.SelectedAlgrithms;
            }
            this._temperatureChart = this.Template.FindName("PART_TemperatureChart", this) as Plotter2DEx;
            this._humidityChart=this.Template.FindName("PART_HumidityChart", this) as Plotter2DEx;
            this._atomPressureChart=this.Template.FindName("PART_AtomPressureChart",this) as Plotter2DEx;
            this._energyChart=this.Template.FindName("PART_EnergyChart",this) as Plotter2DEx;

            // Each line gets a legend item showing the selected record's matching field to one
            // decimal with its unit, so an inner temperature of 23.46 shows as 23.5℃.
            this._insideTempLine = new LineGraphEx { Stroke = new SolidColorBrush(Colors.DarkGreen), StrokeThickness = 1 };
            var legendItem = new ShowValueLengendItem { DisplayName = "镜筒温度" };
            legendItem.SetBinding(ShowValueLengendItem.ValueProperty, new Binding("SelectedData.InnerTemperature") { Source = this, StringFormat = "{0:F1}℃" });
            NewLegend.SetDescription(_insideTempLine, legendItem);
            this._envTempLine = new LineGraphEx { Stroke = new SolidColorBrush(Colors.Black), StrokeThickness = 1 };
            legendItem = new ShowValueLengendItem { DisplayName = "环境温度" };
            legendItem.SetBinding(ShowValueLengendItem.ValueProperty, new Binding("SelectedData.Temperature") { Source = this, StringFormat = "{0:F1}℃" });
            NewLegend.SetDescription(_envTempLine, legendItem);
            this._laserTempLine = new LineGraphEx { Stroke = new SolidColorBrush(Colors.OrangeRed), StrokeThickness = 1 };
            legendItem = new ShowValueLengendItem { DisplayName = "激光器温度" };
            legendItem.SetBinding(ShowValueLengendItem.ValueProperty, new Binding("SelectedData.LaserTemperature") { Source = this, StringFormat = "{0:F1}℃" });
            NewLegend.SetDescription(_laserTempLine, legendItem);
            this._insideHumidityLine = new LineGraphEx { Stroke = new SolidColorBrush(Colors.DarkGreen), StrokeThickness = 1 };
            legendItem = new ShowValueLengendItem { DisplayName = "镜筒湿度" };
            legendItem.SetBinding(ShowValueLengendItem.ValueProperty, new Binding("SelectedData.InnerHumidity") { Source = this, StringFormat = "{0:F1}%" });
            NewLegend.SetDescription(_insideHumidityLine, legendItem);
            this._envHumidityLine = new LineGraphEx { Stroke = new SolidColorBrush(Colors.Black), StrokeThickness = 1 };
            legendItem = new ShowValueLengendItem { DisplayName = "环境湿度" };
            legendItem.SetBinding(ShowValueLengendItem.ValueProperty, new Binding("SelectedData.Humidity") { Source = this, StringFormat = "{0:F1}%" });
            NewLegend.SetDescription(_envHumidityLine, legendItem);
            this._atomPressureLine = new LineGraphEx { Stroke = new SolidColorBrush(Colors.Black), StrokeThickness = 1 };
            legendItem = new ShowValueLengendItem { DisplayName = "大气压" };
            legendItem.SetBinding(ShowValueLengendItem.ValueProperty, new Binding("SelectedData.AtomPressure") { Source = this, StringFormat = "{0:F1}mbar" });
            NewLegend.SetDescription(_atomPressureLine, legendItem);
            this._energyLine = new LineGraphEx { Stroke = new SolidColorBrush(Colors.OrangeRed), StrokeThickness = 1 };
            legendItem = new ShowValueLengendItem { DisplayName = "激光能量" };
            legendItem.SetBinding(ShowValueLengendItem.ValueProperty, new Binding("SelectedData.Energy") { Source = this, StringFormat = "{0:F1}µJ" });
            NewLegend.SetDescription(_energyLine, legendItem);

            
            _temperatureChart.Viewport.ClipToBoundsEnlargeFactor = 1;
            _humidityChart.Viewport.ClipToBoundsEnlargeFactor = 1;
            _atomPressureChart.Viewport.ClipToBoundsEnlargeFactor = 1;
            _energyChart.Viewport.ClipToBoundsEnlargeFactor = 1;

            // Keeps the current time span but shows 0 to 50 on the Y axis. Tick labels carry one
            // decimal and the unit, so a tick at 10 reads 10.0℃.
            _temperatureChart.Viewport.Visible =new DataRect(_temperatureChart.Viewport.Visible.XMin, 0, _temperatureChart.Viewport.Visible.Width, 50);
            ((VerticalAxis)_temperatureChart.MainVerticalAxis).LabelProvider.CustomFormatter = tick => string.Format("{0:F1}℃", tick.Tick);

            // Humidity is held between 0 and 100 percent. Its X range is copied from the
            // temperature chart, as are those of the pressure and energy charts below, so all four
            // charts open on the same time window.
            _humidityChart.Restrictions.Add(new VerticalRestriction(0, 100));
            _humidityChart.Viewport.Visible = new DataRect(_temperatureChart.Viewport.Visible.XMin, 0, _temperatureChart.Viewport.Visible.Width, 100);
            ((VerticalAxis)_humidityChart.MainVerticalAxis).LabelProvider.CustomFormatter = tick => string.Format("{0:F1}%", tick.Tick);

            // Pressure has no restriction, only an initial view of 0 to 1200 mbar.
            _atomPressureChart.Viewport.Visible = new DataRect(_temperatureChart.Viewport.Visible.XMin, 0, _temperatureChart.Viewport.Visible.Width, 1200);
            ((VerticalAxis)_atomPressureChart.MainVerticalAxis).LabelProvider.CustomFormatter = tick => string.Format("{0:F1}mbar", tick.Tick);

            // Energy is restricted to 0 to 100 but opens at 0 to 30 µJ.
            _energyChart.Restrictions.Add(new VerticalRestriction(0, 100));
            _energyChart.Viewport.Visible = new DataRect(_temperatureChart.Viewport.Visible.XMin, 0, _temperatureChart.Viewport.Visible.Width, 30);
            ((VerticalAxis)_energyChart.MainVerticalAxis).LabelProvider.CustomFormatter = tick => string.Format("{0:F1}µJ", tick.Tick);
            
            // The lines must be on their charts before OnRawDatasChanged assigns data sources.
            // Data is loaded here in case RawDatas was set before the template existed.
            _temperatureChart.Children.Add(_insideTempLine);
            _temperatureChart.Children.Add(_envTempLine);
            _temperatureChart.Children.Add(_laserTempLine);
            _humidityChart.Children.Add(_insideHumidityLine);
            _humidityChart.Children.Add(_envHumidityLine);
            _atomPressureChart.Children.Add(_atomPressureLine);
            _energyChart.Children.Add(_energyLine);
            OnRawDatasChanged();

            // PerformLoad runs last, after the ranges, labels, lines and data are in place.
            _temperatureChart.PerformLoad();
            _humidityChart.PerformLoad();
            _atomPressureChart.PerformLoad();
            _energyChart.PerformLoad();
        }

        public override void OnRawDatasChanged()
        {
            if (!_templated) return;

            // All sources are cleared first, so a null or empty RawDatas leaves the charts blank
            // rather than showing the previous set.
            _insideTempLine.DataSource = null;
            _envTempLine.DataSource = null;
            _laserTempLine.DataSource = null;
            _insideHumidityLine.DataSource = null;
            _envHumidityLine.DataSource = null;
            _atomPressureLine.DataSource = null;
            _energyLine.DataSource = null;

            if (RawDatas != null && RawDatas.Collection.Count != 0)
            {
                // Each line wraps the same collection in its own ObservableDataSource. Each record
                // maps to a point whose X is AcquiredAt converted by Helper.ToPlotValue and whose
                // Y is one measured field.
                _insideTempLine.DataSource = new ObservableDataSource<LidarRawData>(RawDatas.Collection) { };
                ((ObservableDataSource<LidarRawData>)_insideTempLine.DataSource).SetXYMapping(dt => new Point(Helper.ToPlotValue(dt.AcquiredAt), dt.InnerTemperature));
                _envTempLine.DataSource = new ObservableDataSource<LidarRawData>(RawDatas.Collection) { };
                ((ObservableDataSource<LidarRawData>)_envTempLine.DataSource).SetXYMapping(dt => new Point(Helper.ToPlotValue(dt.AcquiredAt), dt.Temperature));
                _laserTempLine.DataSource = new ObservableDataSource<LidarRawData>(RawDatas.Collection) { };
                ((ObservableDataSource<LidarRawData>)_laserTempLine.DataSource).SetXYMapping(dt => new Point(Helper.ToPlotValue(dt.AcquiredAt), dt.LaserTemperature));
                _insideHumidityLine.DataSource = new ObservableDataSource<LidarRawData>(RawDatas.Collection) { };
                ((ObservableDataSource<LidarRawData>)_insideHumidityLine.DataSource).SetXYMapping(dt => new Point(Helper.ToPlotValue(dt.AcquiredAt), dt.InnerHumidity));
                _envHumidityLine.DataSource = new ObservableDataSource<LidarRawData>(RawDatas.Collection) { };
                ((ObservableDataSource<LidarRawData>)_envHumidityLine.DataSource).SetXYMapping(dt => new Point(Helper.ToPlotValue(dt.AcquiredAt), dt.Humidity));
                _atomPressureLine.DataSource = new ObservableDataSource<LidarRawData>(RawDatas.Collection) { };
                ((ObservableDataSource<LidarRawData>)_atomPressureLine.DataSource).SetXYMapping(dt => new Point(Helper.ToPlotValue(dt.AcquiredAt), dt.AtomPressure));
                // Energy is the only value scaled: each record's Energy is multiplied by
                // EnergyFactor before plotting.
                _energyLine.DataSource = new ObservableDataSource<LidarRawData>(RawDatas.Collection) { };
                ((ObservableDataSource<LidarRawData>)_energyLine.DataSource).SetXYMapping(dt => new Point(Helper.ToPlotValue(dt.AcquiredAt), dt.Energy * EnergyFactor));
            }
        }

        protected override void OnSelectedDataChanged(LidarRawData preSelected, LidarRawData newSelected)
        {
            base.OnSelectedDataChanged(preSelected, newSelected);
        }

        /// <summary>
        /// Invoke runs the call on the view's dispatcher thread and blocks the caller until it has
        /// run. The null check drops the call when the data chart part is missing.
        /// </summary>
        protected override void OnLoadDataEnd()
        {
            this.Dispatcher.Invoke(new Action(() => { if (_dataChart != null) _dataChart.OnEndLoading(); }));
        }
        protected override void OnLoadingProgressChanged(int progress)
        {
        }
        
        /// <summary>
        /// Counterpart of OnLoadDataEnd, run on the dispatcher thread the same way.
        /// </summary>
        protected override void OnLoadDataBegin()
        {
            this.Dispatcher.Invoke(new Action(() => { if (_dataChart != null) _dataChart.OnLoading(); }));
        }

        /// <summary>
        /// Each computed result is passed unchanged to the data chart's AddData on the dispatcher
        /// thread. If the part is missing, the result is discarded.
        /// </summary>
        protected override void OnCaculatedDataLoaded(Algrithm algrithm, DateTime dt, Binary data, double pitch, double heading, double resolution)
        {
            this.Dispatcher.Invoke(new Action(() => { if (_dataChart != null) _dataChart.AddData(algrithm, dt, data, pitch, heading, resolution); }));
        }

        /// <summary>
        /// The begin and end of computed-data loading are forwarded the same way as raw loading.
        /// </summary>
        protected override void OnLoadingCaculatedDataBegin()
        {
            this.Dispatcher.Invoke(new Action(() => { if (_dataChart != null) _dataChart.OnLoadingCaculatedDataBegin(); }));
        }

        protected override void OnLoadingCaculatedDataEnd()
        {
            this.Dispatcher.Invoke(new Action(() => { if (_dataChart != null) _dataChart.OnLoadingCaculatedDataEnd(); }));
        }
    }
}
