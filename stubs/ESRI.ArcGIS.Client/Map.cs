// Stand-in for the map control of the ESRI ArcGIS WPF client (not served by any registry here).
// It is a renderer: it keeps its layers, extent and screen/map transform, and draws nothing.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using ESRI.ArcGIS.Client.Geometry;

[assembly: XmlnsDefinition("http://schemas.esri.com/arcgis/client/2009", "ESRI.ArcGIS.Client")]

namespace ESRI.ArcGIS.Client
{
    public class ExtentEventArgs : EventArgs
    {
        public Envelope OldExtent { get; set; }
        public Envelope NewExtent { get; set; }
    }

    public abstract class Layer : DependencyObject
    {
        public string ID { get; set; }
        public event EventHandler<EventArgs> InitializationFailed;
        public Exception InitializationFailure { get; protected set; }

        /// <summary>
        /// Called by the map once it is loaded.
        /// </summary>
        public virtual void Initialize() { }

        protected void OnInitializationFailed(Exception ex)
        {
            InitializationFailure = ex;
            InitializationFailed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class LayerCollection : ObservableCollection<Layer>
    {
        public Layer this[string id]
        {
            get { return this.FirstOrDefault(l => l.ID == id); }
        }
    }

    [ContentProperty("Children")]
    public class ElementLayer : Layer
    {
        public static readonly DependencyProperty EnvelopeProperty =
            DependencyProperty.RegisterAttached("Envelope", typeof(Envelope), typeof(ElementLayer), new PropertyMetadata(null));

        public ObservableCollection<UIElement> Children { get; } = new ObservableCollection<UIElement>();

        public static void SetEnvelope(UIElement element, Envelope envelope)
        {
            element.SetValue(EnvelopeProperty, envelope);
        }

        public static Envelope GetEnvelope(UIElement element)
        {
            return (Envelope)element.GetValue(EnvelopeProperty);
        }
    }

    public class Graphic
    {
        public Symbols.Symbol Symbol { get; set; }
        public Geometry.Geometry Geometry { get; set; }
        public IDictionary<string, object> Attributes { get; } = new Dictionary<string, object>();
    }

    public class GraphicsLayer : Layer
    {
        public ObservableCollection<Graphic> Graphics { get; } = new ObservableCollection<Graphic>();
    }

    [ContentProperty("Layers")]
    public class Map : Control
    {
        private Envelope _extent = new Envelope(-20037508.34, -20037508.34, 20037508.34, 20037508.34);

        public Map()
        {
            Loaded += (s, e) =>
            {
                foreach (var layer in Layers)
                    layer.Initialize();
            };
        }

        public LayerCollection Layers { get; } = new LayerCollection();

        public bool WrapAroundIsActive { get; set; }

        public event EventHandler<ExtentEventArgs> ExtentChanging;
        public event EventHandler<ExtentEventArgs> ExtentChanged;

        public Envelope Extent
        {
            get { return _extent; }
            set
            {
                var old = _extent;
                _extent = value;
                var e = new ExtentEventArgs { OldExtent = old, NewExtent = value };
                ExtentChanging?.Invoke(this, e);
                ExtentChanged?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Map units per screen pixel.
        /// </summary>
        public double Resolution
        {
            get { return ActualWidth > 0 ? Extent.Width / ActualWidth : Extent.Width / 1000; }
        }

        public void Zoom(double factor)
        {
            var c = Extent.GetCenter();
            double w = Extent.Width / factor / 2, h = Extent.Height / factor / 2;
            Extent = new Envelope(c.X - w, c.Y - h, c.X + w, c.Y + h);
        }

        public void ZoomToResolution(double resolution)
        {
            Zoom(Resolution / resolution);
        }

        public void PanTo(Geometry.Geometry geometry)
        {
            var c = geometry.Extent.GetCenter();
            double w = Extent.Width / 2, h = Extent.Height / 2;
            Extent = new Envelope(c.X - w, c.Y - h, c.X + w, c.Y + h);
        }

        public MapPoint ScreenToMap(Point screen)
        {
            double width = ActualWidth > 0 ? ActualWidth : 1000, height = ActualHeight > 0 ? ActualHeight : 1000;
            return new MapPoint(Extent.XMin + screen.X / width * Extent.Width, Extent.YMax - screen.Y / height * Extent.Height);
        }
    }
}

namespace ESRI.ArcGIS.Client.Symbols
{
    using System.Windows.Controls;

    public abstract class Symbol : DependencyObject { }

    public class MarkerSymbol : Symbol
    {
        public ControlTemplate ControlTemplate { get; set; }
    }

    public class SimpleLineSymbol : Symbol
    {
        public SimpleLineSymbol(System.Windows.Media.Color color, double width)
        {
            Color = color;
            Width = width;
        }

        public System.Windows.Media.Color Color { get; set; }
        public double Width { get; set; }
    }
}
