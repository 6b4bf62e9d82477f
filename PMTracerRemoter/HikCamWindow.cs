// Stand-in for the video of the lidar's PTZ network camera: the camera is a device that is not
// rebuilt here, so the window names the camera it would show and plays no video.
using System.Windows;
using System.Windows.Controls;

namespace PMTracerRemoter
{
    public class HikCamWindow : Window
    {
        /// <param name="camera">The terminal address (LAN) or the lidar's name (cloud).</param>
        public HikCamWindow(string camera)
        {
            Title = "云台摄像头 - " + camera;
            Width = 640;
            Height = 480;
            Content = new TextBlock
            {
                Text = camera,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
            };
        }
    }
}
