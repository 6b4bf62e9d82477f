using System;
using System.IO;
using ESRI.ArcGIS.Client;
using Microsoft.Win32;

namespace DaldaRen.Tools
{
    /// <summary>
    /// The local map tile cache: the folder registered as LocalMapPath under HKLM\SOFTWARE\AVORS
    /// (the one the main window clears of old map folders), else Maps in the user's local
    /// application data; each
    /// tile source keeps its tiles in a folder of its own there.
    /// </summary>
    public static class TileRequest
    {
        public static string LocalPath { get; private set; }

        public static void CheckTileLocalPath()
        {
            string path = null;
            using (var key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\AVORS"))
            {
                if (key != null)
                    path = key.GetValue("LocalMapPath") as string;
            }
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "PMTracerRemoter", "Maps");
            Directory.CreateDirectory(path);
            LocalPath = path;
        }

        public static string GetSourcePath(MapSource source)
        {
            switch (source)
            {
                case MapSource.Baidu: return Path.Combine(LocalPath, "BaiduMap");
                case MapSource.Google: return Path.Combine(LocalPath, "GoogleMap");
                default: return Path.Combine(LocalPath, "Tianditu");
            }
        }
    }

    /// <summary>
    /// 瓦片地图图层：地图来源与样式，瓦片缓存在本地
    /// </summary>
    public class MapTileLayer : Layer
    {
        public MapSource MapSource { get; set; }

        public MapStyle MapStyle { get; set; }

        /// <summary>
        /// The layer fails when its tile cache folder cannot be made.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                if (TileRequest.LocalPath == null)
                    TileRequest.CheckTileLocalPath();
                Directory.CreateDirectory(TileRequest.GetSourcePath(MapSource));
            }
            catch (Exception ex)
            {
                OnInitializationFailed(ex);
            }
        }
    }
}
