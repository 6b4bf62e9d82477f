/*
 * A map tool that, while enabled, shows a tip graphic that follows the mouse over a 2D scan. The
 * tip shows the picked value and its acquisition time, together with the point's longitude,
 * latitude, distance and height relative to the scan location. Enable creates the symbol and layer
 * once and adds the layer and mouse handler to the map, and Disable removes both, so the two calls
 * must alternate.
 */
using ESRI.ArcGIS.Client;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Symbols;
using DaldaRen.Tools;
using DaldaRen.Controls.WPF;
using System;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;

namespace PMTracerRemoter
{
    public class PickingDataTool : Scan2DLiveTool
    {
        public override string DisplayName
        {
            get { return _displayName; }
        }

        GraphicsLayer _layer;
        Graphic _tip;

        protected override void Enable()
        {
            if (_tip == null)
            {
                MarkerSymbol sym = new MarkerSymbol();
                // The tip's appearance comes from the "PickingDataTip" template in the application
                // resources.
                sym.ControlTemplate = Application.Current.Resources["PickingDataTip"] as ControlTemplate;
                _tip = new Graphic();
                _tip.Symbol = sym;
            }

            if (_layer == null)
            {
                _layer = new GraphicsLayer();
                _layer.Graphics.Add(_tip);
            }

            Map.Layers.Add(_layer);

            Map.MouseMove += _map_MouseMovePickingData;
        }

        protected override void Disable()
        {
            Map.MouseMove -= _map_MouseMovePickingData;
            Map.Layers.Remove(_layer);
        }

        private void _map_MouseMovePickingData(object sender, MouseEventArgs e)
        {
            // Nothing is picked until scan info and at least one raw data column exist.
            if (Graph.ScanInfo == null) return;
            if (Graph.RawDatas.Collection == null || Graph.RawDatas.Collection.Count == 0) return;
            MapPoint pt = Map.ScreenToMap(e.GetPosition(Map));

            RectDataBound bound = GeometryHelper.GetContainnedRect(Graph.DataSource, new Point(pt.X, pt.Y));

            // Outside the data area the tip is hidden by clearing its geometry.
            if (bound == null)
            {
                _tip.Geometry = null;
            }
            else
            {
                // bound.X selects the raw data column under the cursor.
                LidarRawData raw = Graph.RawDatas.Collection[bound.X];

                MapPoint geoPt = ESRI.ArcGIS.Client.Bing.Transform.WebMercatorToGeographic(pt);
                GeoLocation destLoc = new GeoLocation((float)geoPt.X, (float)geoPt.Y, (float)geoPt.Z);
                // The distance from the scan location is scaled by 1000, and height =
                // distance·tan(pitch). For example, a distance of 1000 at 30° pitch gives a height
                // of about 577.4.
                double distance = GeoHelper.GetDistance(destLoc, Graph.ScanInfo.Location) * 1000;
                double height = distance * Math.Tan(raw.Pitch * Math.PI / 180);

                _tip.Attributes["Longitude"] = geoPt.X;
                _tip.Attributes["Latitude"] = geoPt.Y;
                _tip.Attributes["Height"] = height;
                _tip.Attributes["Altitude"] = height + Graph.ScanInfo.Location.Altitude;
                _tip.Attributes["Distance"] = distance;
                _tip.Attributes["DataName"] = "";
                _tip.Attributes["Data"] = bound.PickedData;
                // The time is read from Remoter.Instance.RawDatas at the same column index, not
                // from Graph.RawDatas.
                _tip.Attributes["Time"] = Remoter.Instance.RawDatas.Collection[bound.X].AcquiredAt;

                _tip.Geometry = pt;
            }
        }

        private string _displayName = "拾取数据";
    }
}
