/*
 * Converts null to false and any other object, a boxed false included, to true. It works one way
 * only, and ConvertBack throws NotSupportedException.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Globalization;

namespace torneTec.Common.BaseLibraries.LogicalExpressions.EditControl
{
    class NullToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool retVal = true;
            if (value == null)
            {
                retVal = false;
            }

            return (retVal);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
