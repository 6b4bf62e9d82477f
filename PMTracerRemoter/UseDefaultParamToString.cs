/*
 * One-way converter that shows a bool as a label, with true giving the default caption and false
 * the custom one; ConvertBack always throws.
 */
using DaldaRen.Controls.WPF;
using System;
using System.Windows.Data;

namespace PMTracerRemoter
{
    class UseDefaultParamToString : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool)value ? "默认" : "自定义";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
