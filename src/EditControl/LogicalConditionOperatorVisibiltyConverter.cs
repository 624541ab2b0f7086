/*
 * Maps a bool to a Visibility in which true collapses the condition operator and false shows it.
 * Any value that is not a bool, null included, gives Visible, and converting back is not
 * supported.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl
{
    class LogicalConditionOperatorVisibiltyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool)
            {
                bool collapseConditionOperator = (bool)value;
                return collapseConditionOperator ? Visibility.Collapsed : Visibility.Visible;
            }
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
