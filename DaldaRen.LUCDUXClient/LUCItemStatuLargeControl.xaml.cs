/*
 * Lookless control showing a header and an ItemStatu value, both dependency properties for its
 * template to bind, with Statu defaulting to Nomarl. Because Header is the content property, a
 * child written inside the element in XAML becomes the Header. In the designer, an unset Header
 * gets placeholder text.
 */
using System.Windows;
using System.Windows.Controls;
using DaldaRen.Tools;
using System.ComponentModel;
using System.Windows.Markup;

namespace DaldaRen.LUCDUXClient
{
    [ContentProperty("Header")]
    public class LUCItemStatuLargeControl : Control
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(object), typeof(LUCItemStatuLargeControl));
        public static readonly DependencyProperty StatuProperty = DependencyProperty.Register("Statu", typeof(ItemStatu), typeof(LUCItemStatuLargeControl), new FrameworkPropertyMetadata(ItemStatu.Nomarl));

        static LUCItemStatuLargeControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(LUCItemStatuLargeControl), new FrameworkPropertyMetadata(typeof(LUCItemStatuLargeControl)));
        }

        public override void OnApplyTemplate()
        {
            if (DesignerProperties.GetIsInDesignMode(this)
                && Header == null)
                Header = "LUC Item";
        }

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public ItemStatu Statu
        {
            get { return (ItemStatu)GetValue(StatuProperty); }
            set { SetValue(StatuProperty, value); }
        }  
    }
}
