using System;
using System.Windows.Data;
using WFRPGHelper.Stats;

namespace WFRPGHelper.Converter
{
    public class NumberToIntStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Anything that is not a Number, including null, is shown as an empty string.
            Number v = value as Number;
            string result = string.Empty;
            if (v != null)
            {
                result = v.ToString();
            }   
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Convert.ToInt32 throws FormatException on non-numeric text and gives 0 for null.
            return new Number(System.Convert.ToInt32(value));
        }
    }
}
