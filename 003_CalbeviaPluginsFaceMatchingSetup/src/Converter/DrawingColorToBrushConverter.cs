/*
 * One-way binding converter that turns a System.Drawing.Color into a WPF SolidColorBrush by
 * copying its alpha, red, green and blue bytes.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Converter
{
    /// <summary>
    /// Shows a category's System.Drawing.Color as a WPF brush.
    /// </summary>
    public class DrawingColorToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing fails if the bound value is not a System.Drawing.Color, and null fails too.
            System.Drawing.Color color = (System.Drawing.Color)value;
            return new SolidColorBrush(Color.FromArgb(color.A, color.R, color.G, color.B));
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
