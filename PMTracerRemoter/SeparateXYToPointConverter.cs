/*
 * Multi-value converter that joins two bound values into a WPF Point and splits a Point back into
 * X and Y. Convert casts values[0] and values[1] directly, so each must arrive as a boxed double.
 */
using System;
using System.Windows.Data;

namespace PMTracerRemoter
{
    using DaldaRen.Tools;
    using System.Windows;
    public class SeparateXYToPointConverter : IMultiValueConverter
    {
        // 分离的XY属性转Point对象属性
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return new Point()
            {
                X = (double)values[0],
                Y = (double)values[1]
            };
            
        }
        // 将Point属性转化成分离的XY属性
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return new Object[]
            {
                (value as Point?).Value.X,
                (value as Point?).Value.Y
            };
        }
    }
}
