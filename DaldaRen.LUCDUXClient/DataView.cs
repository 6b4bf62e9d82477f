/*
 * An abstract control that holds the state shared by lidar data views: the raw data source,
 * inversion parameters, selected record, algorithm selection, projection, range and energy
 * settings, and a DataLoader. Property callbacks turn changes into actions. A new raw source is
 * subscribed to, new parameters are pushed to the loader, and a projection change asks the loader
 * to recalculate the selected algorithms over the raw data's time span. Assigning DataLoader moves
 * six event subscriptions from the old loader to the new one. Those loader events reach subclasses
 * through abstract hooks that run on the raising thread, while raw data changes are posted to the
 * UI thread.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PMTracer;
using Microsoft.Research.DynamicDataDisplay.DataSources;
using DaldaRen.Tools;
using System.Data.Linq;
using System.Windows.Threading;

namespace DaldaRen.LUCDUXClient
{
    public abstract class DataView : Control
    {
        /// <summary>
        /// This assignment already fires the RawDatas callback, so a subclass's OnRawDatasChanged
        /// override runs during base construction, before the subclass constructor body. Overrides
        /// must not rely on state that constructor sets.
        /// </summary>
        public DataView()
        {
            this.RawDatas = new ObservableDataSource<LidarRawData>();
        }


        #region Properties

        public static readonly DependencyProperty RawDatasProperty = 
            DependencyProperty.Register(
            "RawDatas",
            typeof(ObservableDataSource<LidarRawData>),
            typeof(DataView),
            new FrameworkPropertyMetadata(
                null,
                new PropertyChangedCallback(OnRawDatasPropertyChanged)));

        public ObservableDataSource<LidarRawData> RawDatas
        {
            get
            {
                return (ObservableDataSource<LidarRawData>)GetValue(RawDatasProperty);
            }
            set
            {
                SetValue(RawDatasProperty, value);
            }
        }

        /// <summary>
        /// Each static callback casts the sender back to the instance and forwards the old and new
        /// values. The same pattern is used for every callback below.
        /// </summary>
        private static void OnRawDatasPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataView)(sender)).OnRawDatasChanged(args.OldValue as ObservableDataSource<LidarRawData>, args.NewValue as ObservableDataSource<LidarRawData>);
        }

        /// <summary>
        /// Moving the handler from the old source to the new one stops a replaced source from
        /// notifying this view. Setting RawDatas to null only detaches. The override is called on
        /// every replacement, including a replacement with null.
        /// </summary>
        private void OnRawDatasChanged(ObservableDataSource<LidarRawData> oldDatas, ObservableDataSource<LidarRawData> newDatas)
        {
            if (oldDatas != null)
            {
                oldDatas.DataChanged -= this.RawDatas_DataChanged;
            }

            if (newDatas != null)
            {
                newDatas.DataChanged += this.RawDatas_DataChanged;
            }

            this.OnRawDatasChanged();
        }

        void RawDatas_DataChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the override on the UI thread without blocking the raiser, so the
            // override always runs on the UI thread whichever thread raised DataChanged. Several
            // quick changes each queue a call of their own.
            this.Dispatcher.BeginInvoke(
                new Action(
                     () =>
                    {
                        this.OnRawDatasChanged();
                    }));
        }

        /// <summary>
        /// Called from the constructor, on each replacement of the source and, through the
        /// dispatcher, on each content change. RawDatas can be null when it runs.
        /// </summary>
        public abstract void OnRawDatasChanged();

        public static readonly DependencyProperty AlgrithmParamsProperty =
            DependencyProperty.Register(
            "AlgrithmParams",
            typeof(AlgrithmParams),
            typeof(DataView),
            new FrameworkPropertyMetadata(
                null,
                new PropertyChangedCallback(OnAlgrithmParamsPropertyChanged)));

        public AlgrithmParams AlgrithmParams
        {
            get
            {
                return (AlgrithmParams)GetValue(AlgrithmParamsProperty);
            }
            set
            {
                SetValue(AlgrithmParamsProperty, value);
            }
        }

        private static void OnAlgrithmParamsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataView)(sender)).OnAlgrithmParamsChanged(args.OldValue as AlgrithmParams, args.NewValue as AlgrithmParams);
        }

        /// <summary>
        /// The parameters reach only a loader that is present at this moment. Assigning DataLoader
        /// later does not copy AlgrithmParams to it, so assign the loader first.
        /// </summary>
        private void OnAlgrithmParamsChanged(AlgrithmParams oldValue, AlgrithmParams newValue)
        {
            if (this.DataLoader != null)
            {
                this.DataLoader.AlgrithmParams = newValue;
            }
        }

        /// <summary>
        /// Metadata given only a callback leaves the default value at null.
        /// </summary>
        public static readonly DependencyProperty SelectedDataProperty =
            DependencyProperty.Register(
            "SelectedData",
            typeof(LidarRawData),
            typeof(DataView),
            new FrameworkPropertyMetadata(
                new PropertyChangedCallback(OnSelectedDataPropertyChanged)));
        public LidarRawData SelectedData
        {
            get
            {
                return (LidarRawData)GetValue(SelectedDataProperty);
            }
            set
            {
                SetValue(SelectedDataProperty, value);
            }
        }

        private static void OnSelectedDataPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataView)(sender)).OnSelectedDataChanged(args.OldValue as LidarRawData, args.NewValue as LidarRawData);
        }

        /// <summary>
        /// Only the new selection is passed on; the previous one is dropped. An override must call
        /// base to keep SelectedRawDataChanged firing.
        /// </summary>
        protected virtual void OnSelectedDataChanged(LidarRawData preSelected, LidarRawData newSelected)
        {
            if (this.SelectedRawDataChanged != null)
            {
                this.SelectedRawDataChanged(this, new SelectedRawDataChangedEventArgs
                {
                    SelectedData = newSelected,
                });
            }
        }

        #region Range Limitation

        public static readonly DependencyProperty EnableRangeLimitProperty =
            DependencyProperty.Register(
            "EnableRangeLimit",
            typeof(bool),
            typeof(DataView),
            new FrameworkPropertyMetadata(false));
        public bool EnableRangeLimit
        {
            get
            {
                return (bool)GetValue(EnableRangeLimitProperty);
            }
            set
            {
                SetValue(EnableRangeLimitProperty, value);
            }
        }

        public static readonly DependencyProperty RangeLimitationProperty =
            DependencyProperty.Register(
            "RangeLimitation",
            typeof(double),
            typeof(DataView),
            new FrameworkPropertyMetadata(0D));

        public double RangeLimitation
        {
            get
            {
                return (double)GetValue(RangeLimitationProperty);
            }
            set
            {
                SetValue(RangeLimitationProperty, value);
            }
        }

        #endregion

        public static readonly DependencyProperty GraphProjectionProperty =
            DependencyProperty.Register(
        "GraphProjection",
        typeof(GraphProjection),
        typeof(DataView),
        new FrameworkPropertyMetadata(
            GraphProjection.None,
            new PropertyChangedCallback(OnGraphProjectionPropertyChanged)));

        public GraphProjection GraphProjection
        {
            get
            {
                return (GraphProjection)GetValue(GraphProjectionProperty);
            }
            set
            {
                SetValue(GraphProjectionProperty, value);
            }
        }

        private static void OnGraphProjectionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataView)sender).OnGraphProjectionChanged((GraphProjection)args.NewValue);
        }

        private void OnGraphProjectionChanged(GraphProjection projection)
        {
            // Each condition guards the request, and First and Last would throw on an empty
            // collection. The range runs from the first record to the last by position, so it
            // matches the true time span only if RawDatas is ordered by AcquiredAt. For records
            // acquired at t1, t2 and t3 in that order, the range is t1 to t3. The projection value
            // itself is not passed to the loader.
            if (this.DataLoader != null && this.SelectedAlgrithms != Algrithm.None && this.RawDatas != null && this.RawDatas.Collection.Count > 0)
            {
                this.DataLoader.LoadCaculatedDataAsync(
                    this.SelectedAlgrithms,
                    new DateTimeRange
                    {
                        Min = this.RawDatas.Collection.First().AcquiredAt,
                        Max = this.RawDatas.Collection.Last().AcquiredAt,
                    });
            }
        }

        public static readonly DependencyProperty AvaliableAlgrithmsProperty =
            DependencyProperty.Register(
            "AvaliableAlgrithms",
            typeof(Algrithm[]),
            typeof(DataView),
            new FrameworkPropertyMetadata(null));

        public Algrithm[] AvaliableAlgrithms
        {
            get
            {
                return (Algrithm[])GetValue(AvaliableAlgrithmsProperty);
            }
            set
            {
                SetValue(AvaliableAlgrithmsProperty, value);
            }
        }

        public static readonly DependencyProperty SelectedAlgrithmsProperty =
            DependencyProperty.Register(
            "SelectedAlgrithms",
            typeof(Algrithm),
            typeof(DataView),
            new FrameworkPropertyMetadata(
                Algrithm.None,
                new PropertyChangedCallback(OnSelectedAlgrithmsPropertyChanged)));

        /// <summary>
        /// Defaults to None, and with None a projection change starts no recalculation.
        /// </summary>
        public Algrithm SelectedAlgrithms
        {
            get
            {
                return (Algrithm)GetValue(SelectedAlgrithmsProperty);
            }
            set
            {
                SetValue(SelectedAlgrithmsProperty, value);
            }
        }

        private static void OnSelectedAlgrithmsPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((DataView)sender).OnSelectedAlgrithmsChanged((Algrithm)args.OldValue, (Algrithm)args.NewValue);
        }

        /// <summary>
        /// The dependency property system skips this callback when a value is set equal to the
        /// current one, so the event follows only real changes.
        /// </summary>
        private void OnSelectedAlgrithmsChanged(Algrithm oldValue, Algrithm newValue)
        {
            this.NotifySelectedAlgrithmsChanged();
        }

        /// <summary>
        /// Reads the current property value, so a subclass can raise the event after changing
        /// SelectedAlgrithms itself. Nothing is sent when no handler is attached.
        /// </summary>
        protected void NotifySelectedAlgrithmsChanged()
        {
            if (this.SelectedAlgrithmsChanged != null)
            {
                this.SelectedAlgrithmsChanged(this, new SelectedAlgrithmsChangedEventArgs { SelectedValue = this.SelectedAlgrithms });
            }
        }

        public static readonly DependencyProperty UseFactorForEnergyProperty =
            DependencyProperty.Register(
            "UseFactorForEnergy",
            typeof(bool), 
            typeof(DataView), 
            new PropertyMetadata(false));

        public bool UseFactorForEnergy
        {
            get
            {
                return (bool)GetValue(UseFactorForEnergyProperty);
            }
            set
            {
                SetValue(UseFactorForEnergyProperty, value);
            }
        }

        public static readonly DependencyProperty EnergyFactorProperty =
            DependencyProperty.Register(
            "EnergyFactor",
            typeof(float),
            typeof(DataView),
            new PropertyMetadata(1f));

        public float EnergyFactor
        {
            get
            {
                return (float)GetValue(EnergyFactorProperty);
            }
            set
            {
                SetValue(EnergyFactorProperty, value);
            }
        }

        private DataLoader _dataLoader;
        /// <summary>
        /// A plain CLR property, not a dependency property, so it cannot be bound or styled.
        /// Reassigning the same loader does nothing.
        /// </summary>
        public DataLoader DataLoader
        {
            get
            {
                return _dataLoader;
            }
            set
            {
                if (_dataLoader != value)
                {
                    var oldLoader = _dataLoader;
                    _dataLoader = value;

                    this.OnDataLoaderChanged(oldLoader, _dataLoader);
                }
            }
        }

        /// <summary>
        /// Unsubscribing mirrors subscribing exactly, so a replaced loader stops reaching this view
        /// and the same loader is never wired twice. Assigning null only detaches. An override must
        /// call base to keep this wiring.
        /// </summary>
        protected virtual void OnDataLoaderChanged(DataLoader oldLoader, DataLoader newLoader)
        {
            if (oldLoader != null)
            {
                oldLoader.DownloadingDataBegin -= this.OnLoadDataBegin;
                oldLoader.DownLoadingRawDataProgressChanged -= this.OnDownloadingProgressChanged;
                oldLoader.DownloadingDataEnd -= this.OnLoadDataEnd;

                oldLoader.LoadingCaculatedDataBegin -= this.OnLoadingCaculatedDataBegin;
                oldLoader.LoadingCaculatedDataEnd -= this.OnLoadingCaculatedDataEnd;
                oldLoader.CaculatedDataLoaded -= this.OnCaculatedDataLoaded;
            }

            if (newLoader != null)
            {
                newLoader.DownloadingDataBegin += this.OnLoadDataBegin;
                newLoader.DownLoadingRawDataProgressChanged += this.OnDownloadingProgressChanged;
                newLoader.DownloadingDataEnd += this.OnLoadDataEnd;

                newLoader.LoadingCaculatedDataBegin += this.OnLoadingCaculatedDataBegin;
                newLoader.LoadingCaculatedDataEnd += this.OnLoadingCaculatedDataEnd;
                newLoader.CaculatedDataLoaded += this.OnCaculatedDataLoaded;
            }
        }

        /// <summary>
        /// Each private handler adapts a loader event's signature to an abstract hook, so
        /// subclasses never see the sender or the event args.
        /// </summary>
        private void OnLoadingCaculatedDataBegin(object sender, EventArgs e)
        {
            this.OnLoadingCaculatedDataBegin();
        }

        private void OnLoadingCaculatedDataEnd(object sender, EventArgs e)
        {
            this.OnLoadingCaculatedDataEnd();
        }

        private void OnCaculatedDataLoaded(object sender, NotifyCaculatedDataEventArgs e)
        {
            // Pitch, Heading and Resolution are cast to double to match the abstract hook's
            // signature.
            this.OnCaculatedDataLoaded(e.Algrithm, e.AccquiredAt, e.Data, (double)e.Pitch, (double)e.Heading, (double)e.Resolution);
        }

        private void OnLoadDataEnd(object sender, EventArgs e)
        {
            this.OnLoadDataEnd();
        }

        protected abstract void OnLoadDataEnd();

        private void OnDownloadingProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.OnLoadingProgressChanged(e.Progress);
        }

        protected abstract void OnLoadingProgressChanged(int progress);

        private void OnLoadDataBegin(object sender, EventArgs e)
        {
            this.OnLoadDataBegin();
        }
        #endregion

        /// <summary>
        /// These hooks run on whichever thread raised the loader event. Overrides that touch
        /// controls must marshal to the Dispatcher, as AODDataView does.
        /// </summary>
        protected abstract void OnLoadDataBegin();
        protected abstract void OnLoadingCaculatedDataBegin();
        protected abstract void OnLoadingCaculatedDataEnd();
        protected abstract void OnCaculatedDataLoaded(Algrithm algrithm, DateTime dt, Binary data, double pitch, double heading, double resolution);

        public event EventHandler<SelectedAlgrithmsChangedEventArgs> SelectedAlgrithmsChanged;
        public event EventHandler<SelectedRawDataChangedEventArgs> SelectedRawDataChanged;

    }
}
