// Stand-in for the DynamicDataDisplay (D3) chart library, which no registry here serves.
// A plotter keeps its children, its visible data rectangle and the data/screen transform; it draws nothing.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Research.DynamicDataDisplay
{
    public struct DataRect
    {
        public DataRect(double xMin, double yMin, double width, double height)
        {
            XMin = xMin; YMin = yMin; Width = width; Height = height;
        }

        public double XMin { get; set; }
        public double YMin { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public double XMax { get { return XMin + Width; } }
        public double YMax { get { return YMin + Height; } }
    }

    /// <summary>Maps data coordinates into a screen rectangle (y grows downwards on screen).</summary>
    public class CoordinateTransform
    {
        public CoordinateTransform(DataRect visible, Rect screen)
        {
            Visible = visible;
            Screen = screen;
        }

        public DataRect Visible { get; }
        public Rect Screen { get; }

        public Point DataToScreen(Point data)
        {
            return new Point(Screen.Left + (data.X - Visible.XMin) / Visible.Width * Screen.Width,
                Screen.Bottom - (data.Y - Visible.YMin) / Visible.Height * Screen.Height);
        }

        public Point ScreenToData(Point screen)
        {
            return new Point(Visible.XMin + (screen.X - Screen.Left) / Screen.Width * Visible.Width,
                Visible.YMin + (Screen.Bottom - screen.Y) / Screen.Height * Visible.Height);
        }
    }

    public static class PointExtensions
    {
        public static Point ScreenToData(this Point screen, CoordinateTransform transform)
        {
            return transform.ScreenToData(screen);
        }

        public static Point DataToScreen(this Point data, CoordinateTransform transform)
        {
            return transform.DataToScreen(data);
        }
    }

    public class Viewport2D
    {
        private readonly FrameworkElement _panel;

        public Viewport2D(FrameworkElement panel)
        {
            _panel = panel;
        }

        public DataRect Visible { get; set; } = new DataRect(0, 0, 1, 1);
        public double ClipToBoundsEnlargeFactor { get; set; }

        public CoordinateTransform Transform
        {
            get { return new CoordinateTransform(Visible, new Rect(0, 0, _panel.ActualWidth, _panel.ActualHeight)); }
        }
    }

    public class Plotter2D : ContentControl
    {
        public Plotter2D()
        {
            ViewportPanel = new Canvas();
            Viewport = new Viewport2D(ViewportPanel);
        }

        public ObservableCollection<object> Children { get; } = new ObservableCollection<object>();
        public Canvas ViewportPanel { get; }
        public Viewport2D Viewport { get; }
        public object MainVerticalAxis { get; set; } = new Charts.VerticalAxis();

        public DataRect Visible
        {
            get { return Viewport.Visible; }
            set { Viewport.Visible = value; }
        }

        public CoordinateTransform Transform { get { return Viewport.Transform; } }
    }
}
