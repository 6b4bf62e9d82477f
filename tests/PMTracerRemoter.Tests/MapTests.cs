using System;
using System.IO;
using System.Windows;
using DaldaRen.Controls.WPF;
using DaldaRen.Tools;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Projection;
using Xunit;

namespace PMTracerRemoter.Tests
{
    public class MapTests
    {
        [Fact]
        public void LocateShiftsOnlyPositionsInChinaBeforeProjecting()
        {
            var beijing = new GeoLocation(116.391f, 39.907f, 50);
            var mars = GPSToMars.ToMars(beijing);
            double shift = GeoHelper.GetDistance(beijing, mars) * 1000;
            Assert.InRange(shift, 100, 1000);
            Assert.Equal(50, mars.Altitude);

            var paris = new GeoLocation(2.35f, 48.85f, 0);
            Assert.Equal(paris.Longitude, GPSToMars.ToMars(paris).Longitude);

            var edge = (MapPoint)new WebMercator().FromGeographic(new MapPoint(180, 0));
            Assert.Equal(20037508.34, edge.X, 0);
            Assert.Equal(0, edge.Y, 3);
        }

        [Fact]
        public void TileLayerCachesEachSourceInItsOwnFolderUnderTheLocalPath()
        {
            var layer = new MapTileLayer { MapSource = MapSource.Baidu };
            bool failed = false;
            layer.InitializationFailed += (s, e) => failed = true;

            layer.Initialize();

            Assert.False(failed);
            Assert.True(Directory.Exists(Path.Combine(TileRequest.LocalPath, "BaiduMap")));
            Assert.Equal(Path.Combine(TileRequest.LocalPath, "GoogleMap"), TileRequest.GetSourcePath(MapSource.Google));
            Assert.Equal(Path.Combine(TileRequest.LocalPath, "Tianditu"), TileRequest.GetSourcePath(MapSource.Tianditu));
        }

        [Fact]
        public void PickingFindsTheCellBetweenTwoScanLinesOrNothingOutside()
        {
            var source = new HeatmapDataSource();
            source.AddColumn(new[] { new Point(0, 10), new Point(0, 20), new Point(0, 30) }, new[] { 1.0, 2.0, 3.0 });
            source.AddColumn(new[] { new Point(10, 10), new Point(10, 20), new Point(10, 30) }, new[] { 4.0, 5.0, 6.0 });
            source.AddColumn(new[] { new Point(20, 10), new Point(20, 20), new Point(20, 30) }, new[] { 7.0, 8.0, 9.0 });

            var picked = GeometryHelper.GetContainnedRect(source, new Point(15, 25));

            Assert.Equal(1, picked.X);
            Assert.Equal(1, picked.Y);
            Assert.Equal(5.0, picked.PickedData);
            Assert.Equal(8.0, source.Data[2, 1]);
            Assert.Null(GeometryHelper.GetContainnedRect(source, new Point(25, 25)));
        }
    }
}
