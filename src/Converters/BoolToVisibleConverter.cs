using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;


namespace FightsLandlordApp.Converters
{
    /// <summary>
    /// 用于值转换器，该类将布尔类型变量转换到控件显示或者隐藏
    /// </summary>
    public class BoolToVisibleConverter:IValueConverter
    {
        #region 将原始值转换成目的值

        /// <summary>
        /// 将原始值转换成目的值
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a bool. Null or another type throws on unboxing. True gives
            // Visible, and false gives Collapsed rather than Hidden, so the element takes no
            // space.
            bool state = (bool)value;
            if (state == true)
                return Visibility.Visible;

            return Visibility.Collapsed;
        }
        #endregion

        #region 将目的值转换成原始值
        /// <summary>
        /// 将目的值转换成原始值
        /// </summary>
        /// <param name="value">原始值</param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns>目的值</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only Visible maps back to true, so Collapsed gives false. The value must be a
            // Visibility.
            Visibility state = (Visibility)value;
            if (state == Visibility.Visible)
                return true;
            else
                return false;

        }
        #endregion

    }
}
