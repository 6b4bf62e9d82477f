/*
 * Declares a Button subclass whose only change is its default style key, so its look comes from a
 * theme style for this type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using ESRI.ArcGIS.Client;
using ESRI.ArcGIS.Client.Geometry;
using ESRI.ArcGIS.Client.Symbols;

namespace DaldaRen.LUCDUXClient
{
    public class StartAcqusitionButton : Button
    {
        static StartAcqusitionButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(StartAcqusitionButton), new FrameworkPropertyMetadata(typeof(StartAcqusitionButton)));
        }
    }
}
