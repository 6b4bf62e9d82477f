using System;
using System.Windows;
using System.Windows.Controls;
using DaldaRen.Tools;
using System.ComponentModel;

namespace AreaUI
{
    /// <summary>
    /// 地理信息显示面板
    /// </summary>
    public class GeoInfoDisplayPanel : Control
    {
        /// <summary>
        /// 类构造函数
        /// </summary>
        static GeoInfoDisplayPanel()
        {
            GeoInfoDisplayPanel.LocationProperty = DependencyProperty.Register("Location",
                typeof(GeoLocation),
                typeof(GeoInfoDisplayPanel),
                new FrameworkPropertyMetadata(null,
                    new PropertyChangedCallback(OnLocationPropertyChanged)));

            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(GeoInfoDisplayPanel), new FrameworkPropertyMetadata(typeof(GeoInfoDisplayPanel)));
        }
        /// <summary>
        /// 关联的地理位置对象
        /// </summary>
        public GeoLocation Location
        {
            get { return (GeoLocation)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
        /// <summary>
        /// 依赖属性
        /// </summary>
        public static readonly DependencyProperty LocationProperty;

        #region 事件处理

        private static void OnLocationPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((GeoInfoDisplayPanel)sender).OnLocationChanged(args.OldValue as GeoLocation, args.NewValue as GeoLocation);
        }

        /// <summary>
        /// Moves of under 10 m from the location last shown are ignored; a change to or from null, and
        /// the call from OnApplyTemplate, always refresh.
        /// </summary>
        private void OnLocationChanged(GeoLocation oldLoc, GeoLocation newLoc)
        {
           //判断新位置与上次刷新位置的距离
            if (oldLoc != null && newLoc != null && _refreshedLoc != null)
            {
                //如果距离小于10m
                if (GeoHelper.GetDistance(_refreshedLoc, newLoc) * 1000 < 10)
                    return;
            }
            _refreshedLoc = newLoc;
            //异步更新GPS坐标与定位
            BackgroundWorker worker = new BackgroundWorker();
            // The coordinate text and the decoded place name are built on a worker thread;
            // UpdateLocationInfo hands the result to the UI thread. Only the latest location's
            // result is kept, so an older decode that ends later does not overwrite it.
            worker.DoWork += (sender,e) =>
            {
                string gpsString;
                if (newLoc == null)
                    gpsString = "NO GPS";
                else
                    gpsString = GeoHelper.GetLocationStringFormat(newLoc);
                
                var locInfoString = GeoDecode.DecodeFromGPS(newLoc,"YOUR_GEODECODE_API_KEY");
                lock (_locInfoLock)
                {
                    if (newLoc != _refreshedLoc)
                        return;
                    _gpsString = gpsString;
                    _locInfoString = locInfoString;
                }
                UpdateLocationInfo();
            };
            worker.RunWorkerAsync();
        }
        private string _gpsString = "";
        private string _locInfoString = "";
        private GeoLocation _refreshedLoc;
        private readonly object _locInfoLock = new object();
        private void UpdateLocationInfo()
        {
            // Before the template is applied there is no text block, so nothing is shown;
            // OnApplyTemplate runs the update again.
            if (_templated)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The decoded place name wins; the coordinate text, or NO GPS, is the fallback
                    // when it comes back empty.
                    if (string.IsNullOrEmpty(_locInfoString))
                        _txtGeoInfo.Text = _gpsString;
                    else
                        _txtGeoInfo.Text = _locInfoString;
                }));
            }
        }

        public override void OnApplyTemplate()
        {
            _txtGeoInfo = Template.FindName("PART_INFO", this) as TextBlock;
            _templated = true;
            // Passing null as the old location skips the distance check.
            OnLocationChanged(null, Location);
        }

        #region 控件变量

        private TextBlock _txtGeoInfo;
        private bool _templated = false;

        #endregion

        #endregion
    } 
}
