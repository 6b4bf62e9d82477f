/*
 * Pins this control to a geographic spot on an ArcGIS ElementLayer by setting its envelope to the
 * Web Mercator projection of Location. When UseMarsProjection is set, the coordinate first goes
 * through GPSToMars.ToMars. Location changes are queued on the dispatcher, and OnApplyTemplate
 * applies the current Location directly. WindSpeed and WindDirection are plain dependency
 * properties with no callbacks, left for the template to show.
 */
using DaldaRen.Tools;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ESRI.ArcGIS.Client;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Projection;

namespace AreaUI
{
    /// <summary>
    /// 风场详情显示控件
    /// </summary>
    public class WindDetailControl : Control
    {
        /// <summary>
        /// 类构造函数
        /// </summary>
        static WindDetailControl()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(WindDetailControl), new FrameworkPropertyMetadata(typeof(WindDetailControl)));
        }

        /// <summary>
        /// Converts longitude/latitude to Web Mercator x/y for the envelope.
        /// </summary>
        private ESRI.ArcGIS.Client.Projection.WebMercator _projection = new ESRI.ArcGIS.Client.Projection.WebMercator();
        #region 依赖属性

        /// <summary>
        /// 关联的GPS信息
        /// </summary>
        public GeoLocation Location
        {
            get { return (GeoLocation)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Location.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(GeoLocation), typeof(WindDetailControl),
            new FrameworkPropertyMetadata(null, new PropertyChangedCallback(OnLocationPropertyChanged)));

        #region 事件处理

        private static void OnLocationPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((WindDetailControl)sender).OnLocationChanged(args.OldValue as GeoLocation, args.NewValue as GeoLocation);
        }

        /// <summary>
        /// BeginInvoke queues the placement on the control's dispatcher, so a change made from
        /// another thread is applied later on the UI thread, in order.
        /// </summary>
        private void OnLocationChanged(GeoLocation oldLoc, GeoLocation newLoc)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                UpdateByLocation(newLoc);
            }));
        }

        private void UpdateByLocation(GeoLocation loc)
        {
            // A null location leaves the envelope as it was.
            if(loc!=null)
            {
                // UseMarsProjection is a plain CLR property, so changing it does not move the
                // control until the next Location change or template apply.
                if(UseMarsProjection)
                {   
                    var mars = DaldaRen.Tools.GPSToMars.ToMars(loc);
                    var marsPoint = _projection.FromGeographic(new MapPoint(mars.Longitude, mars.Latitude));
                    // The extent of a single projected point anchors the element at that point.
                    ElementLayer.SetEnvelope(this, marsPoint.Extent);

                }
                else
                {
                    var webPoint = _projection.FromGeographic(new MapPoint(loc.Longitude, loc.Latitude));

                    ElementLayer.SetEnvelope(this, webPoint.Extent);
                }
               

            }
        }

        /// <summary>
        /// 是否通过GPS坐标获取火星坐标
        /// </summary>
        public bool UseMarsProjection { get; set; }




        #endregion



        #endregion



        #region 依赖属性

        /// <summary>
        /// 风速
        /// </summary>
        public double WindSpeed
        {
            // Defaults to 0.0, with no change callback.
            get { return (double)GetValue(WindSpeedProperty); }
            set { SetValue(WindSpeedProperty, value); }
        }

        // Using a DependencyProperty as the backing store for WindSpeed.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty WindSpeedProperty =
            DependencyProperty.Register("WindSpeed", typeof(double), typeof(WindDetailControl), new FrameworkPropertyMetadata(0.0));

        /// <summary>
        /// 风向
        /// </summary>
        public double WindDirection
        {
            get { return (double)GetValue(WindDirectionProperty); }
            set { SetValue(WindDirectionProperty, value); }
        }

        // Using a DependencyProperty as the backing store for WindDirection.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty WindDirectionProperty =
            DependencyProperty.Register("WindDirection", typeof(double), typeof(WindDetailControl), new FrameworkPropertyMetadata(0.0));

        #endregion

        #region 模板重写

        /// <summary>
        /// View部分模板
        /// </summary>
        public override void OnApplyTemplate()
        {
            // Places the control as soon as the template is applied, so a Location set earlier
            // takes effect.
            UpdateByLocation(Location);
        }

        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public WindDetailControl()
        {
        }
    }
}
