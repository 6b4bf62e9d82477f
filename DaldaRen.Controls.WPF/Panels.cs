using System.Windows;
using System.Windows.Controls;

namespace DaldaRen.Controls.WPF
{
    /// <summary>
    /// 可拖动的面板
    /// </summary>
    public class DraggablePanel : ContentControl { }

    /// <summary>
    /// 色板面板
    /// </summary>
    public class PalettePanel : Control
    {
        public IRangePalette Palette { get; set; } = new RangePalette();
    }

    /// <summary>
    /// 透明度设置面板
    /// </summary>
    public class OpacityConfigPanel : Control { }

    /// <summary>
    /// 可编辑的文本框：TextValue 为其文本，IsEditing 为假时只读
    /// </summary>
    public class EditBox : TextBox
    {
        public static readonly DependencyProperty TextValueProperty =
            DependencyProperty.Register("TextValue", typeof(string), typeof(EditBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnTextValuePropertyChanged));
        public static readonly DependencyProperty IsEditingProperty =
            DependencyProperty.Register("IsEditing", typeof(bool), typeof(EditBox), new FrameworkPropertyMetadata(true, OnIsEditingPropertyChanged));

        public string TextValue
        {
            get { return (string)GetValue(TextValueProperty); }
            set { SetValue(TextValueProperty, value); }
        }

        public bool IsEditing
        {
            get { return (bool)GetValue(IsEditingProperty); }
            set { SetValue(IsEditingProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            TextValue = Text;
        }

        private static void OnTextValuePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var box = (EditBox)sender;
            if (box.Text != (string)args.NewValue)
                box.Text = (string)args.NewValue;
        }

        private static void OnIsEditingPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            ((EditBox)sender).IsReadOnly = !(bool)args.NewValue;
        }
    }
}
