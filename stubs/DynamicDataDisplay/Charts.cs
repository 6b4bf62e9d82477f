// Stand-in for the DynamicDataDisplay (D3) charts, data sources and viewport elements (not served by any registry here).
// Data sources keep and map their items for real; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;

namespace Microsoft.Research.DynamicDataDisplay.Charts
{
    public class Range<T>
    {
        public Range(T min, T max)
        {
            Min = min;
            Max = max;
        }

        public T Min { get; }
        public T Max { get; }
    }

    public class LabelTickInfo<T>
    {
        public T Tick { get; set; }
    }

    public class LabelProvider
    {
        public Func<LabelTickInfo<double>, string> CustomFormatter { get; set; }
    }

    public class VerticalAxis
    {
        public LabelProvider LabelProvider { get; } = new LabelProvider();
    }

    public static class NewLegend
    {
        public static readonly DependencyProperty DescriptionProperty =
            DependencyProperty.RegisterAttached("Description", typeof(object), typeof(NewLegend));

        public static void SetDescription(DependencyObject target, object description)
        {
            target.SetValue(DescriptionProperty, description);
        }
    }

    public class PositionChangedEventArgs : EventArgs
    {
        public Point Position { get; set; }
        public Point PreviousPosition { get; set; }
    }

    /// <summary>Content placed at a data position of the plotter it is added to.</summary>
    public class PositionalViewportUIContainer : ContentControl
    {
        public static readonly DependencyProperty PositionProperty =
            DependencyProperty.Register("Position", typeof(Point), typeof(PositionalViewportUIContainer),
                new FrameworkPropertyMetadata(new Point(), OnPositionPropertyChanged));

        public Point Position
        {
            get { return (Point)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public Plotter2D Plotter { get; set; }

        public event EventHandler<PositionChangedEventArgs> PositionChanged;

        private static void OnPositionPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((PositionalViewportUIContainer)sender).PositionChanged?.Invoke(sender,
                new PositionChangedEventArgs { Position = (Point)args.NewValue, PreviousPosition = (Point)args.OldValue });
        }
    }

    /// <summary>A line between two data points.</summary>
    public class Segment : Shape
    {
        public Point StartPoint { get; set; }
        public Point EndPoint { get; set; }

        protected override System.Windows.Media.Geometry DefiningGeometry
        {
            get { return new System.Windows.Media.LineGeometry(StartPoint, EndPoint); }
        }
    }
}

namespace Microsoft.Research.DynamicDataDisplay.DataSources
{
    public interface IPointDataSource
    {
        IEnumerable<Point> GetPoints();
        event EventHandler DataChanged;
    }

    /// <summary>A collection of items mapped to points; changes raise DataChanged unless updates are suspended.</summary>
    public class ObservableDataSource<T> : IPointDataSource
    {
        private Func<T, Point> _mapping;
        private bool _suspended;
        private bool _changedWhileSuspended;

        public ObservableDataSource() : this(Enumerable.Empty<T>()) { }

        public ObservableDataSource(IEnumerable<T> data)
        {
            Collection = new ObservableCollection<T>(data);
            Collection.CollectionChanged += (s, e) => RaiseDataChanged();
        }

        public ObservableCollection<T> Collection { get; }

        public event EventHandler DataChanged;

        public void SetXYMapping(Func<T, Point> mapping)
        {
            _mapping = mapping;
            RaiseDataChanged();
        }

        public IEnumerable<Point> GetPoints()
        {
            return _mapping == null ? Enumerable.Empty<Point>() : Collection.Select(_mapping);
        }

        public void SuspendUpdate()
        {
            _suspended = true;
        }

        public void ResumeUpdate()
        {
            _suspended = false;
            if (_changedWhileSuspended)
                RaiseDataChanged();
        }

        private void RaiseDataChanged()
        {
            _changedWhileSuspended = _suspended;
            if (!_suspended)
                DataChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.Research.DynamicDataDisplay.PointMarkers
{
    public abstract class PointMarker : System.Windows.DependencyObject { }
}

namespace Microsoft.Research.DynamicDataDisplay.ViewportRestrictions
{
    public abstract class ViewportRestriction
    {
        public abstract DataRect Apply(DataRect visible);
    }
}
