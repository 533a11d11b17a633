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
            // Convert.ToInt32 gives 0 for null; text that is not a whole number gives no value, so
            // the binding rejects the input.
            try
            {
                return new Number(System.Convert.ToInt32(value));
            }
            catch (Exception e) when (e is FormatException || e is OverflowException)
            {
                return System.Windows.DependencyProperty.UnsetValue;
            }
        }
    }
}
