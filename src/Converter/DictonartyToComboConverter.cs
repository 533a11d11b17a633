/*
 * One-way WPF converter that turns a category's option dictionary into its option labels for a
 * list control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using WFRPGHelper.Tests.DifficultyModifiers;

namespace WFRPGHelper.Converter
{
    class DictonartyToComboConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any value that is not such a dictionary, including null, yields an empty list rather
            // than an error.
            Dictionary<string, DifficultyTable> options = value as Dictionary<string, DifficultyTable>;
            IEnumerable<string> result = new List<string>();
            if (options != null)
            {
                result = options.Select(d => d.Key);
            }
            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Labels cannot be turned back into a dictionary, so only source-to-target binding
            // works.
            throw new NotSupportedException();
        }
    }
}
