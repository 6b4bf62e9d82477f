/*
 * Shows a tile with a company name and a product name, both settable dependency properties with
 * defaults. When the template is applied, it fills the template's version text from the entry
 * assembly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;

namespace DaldaRen.LUCDUXClient
{
    public class ProductTileControl : Control
    {
        public static readonly DependencyProperty CompanyNameProperty = 
            DependencyProperty.Register("CompanyName", typeof(string), typeof(ProductTileControl), new FrameworkPropertyMetadata("Northwind Optics"));
        public static readonly DependencyProperty ProductNameProperty = 
            DependencyProperty.Register("ProductName", typeof(string), typeof(ProductTileControl), new FrameworkPropertyMetadata("Product Name"));

        static ProductTileControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ProductTileControl), new FrameworkPropertyMetadata(typeof(ProductTileControl)));
        }

        public string CompanyName
        {
            get { return (string)GetValue(CompanyNameProperty); }
            set { SetValue(CompanyNameProperty, value); }
        }

        public string ProductName
        {
            get { return (string)GetValue(ProductNameProperty); }
            set { SetValue(ProductNameProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            // The template must contain a TextBlock named tbxVersion. Otherwise versionText is null
            // and setting Text throws.
            var versionText = Template.FindName("tbxVersion", this) as TextBlock;
            // The entry assembly is the executable that started the process, so the version shown
            // is the application's, not this library's.
            var version = Assembly.GetEntryAssembly().GetName().Version;
            versionText.Text = string.Format("V{0}.{1}.{2}", version.Major, version.Minor, version.Build);
        }
    }
}
