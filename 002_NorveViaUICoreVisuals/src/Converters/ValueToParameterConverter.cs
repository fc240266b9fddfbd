/*
 * Maps a number to an object picked from thresholds: Convert turns the input into a double, then
 * walks GreaterThanOrEqualCollection in ascending key order and returns the entry of the largest
 * key not above it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace NorveVia.UI.Core.Visuals.Converters;

public class ValueToParameterConverter : IValueConverter
{
    /// <summary>
    /// Keys are lower bounds that stay sorted ascending; with keys 0 and 10, a value of 3 maps to
    /// 0's object.
    /// </summary>
    public SortedList<double, object> GreaterThanOrEqualCollection { get; } = new SortedList<double, object>();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value == null)
        {
            Trace.TraceWarning("ValueToParameterConverter: null value");
            // UnsetValue lets the binding use its fallback instead of receiving null.
            return DependencyProperty.UnsetValue;
        }

        double doubleValue;
        if (value is double)
        {
            doubleValue = (double)value;
        }
        else
        {
            if (!(value is System.IConvertible convertible))
                throw new ArgumentException("Value should be double or convertible to double");

            // Blank strings count as 0 rather than failing to parse.
            if (value is string strValue && string.IsNullOrWhiteSpace(strValue))
                doubleValue = 0;
            else
                doubleValue = convertible.ToDouble(null);
        }

        // Seeding with the first entry gives values below every key the lowest key's object; an
        // empty collection makes First throw.
        var last = GreaterThanOrEqualCollection.First();
        foreach (var item in GreaterThanOrEqualCollection)
        {
            // Comparison is inclusive: with keys 0, 10 and 20, a value of 15 picks 10's entry, and
            // exactly 10 also picks 10's entry.
            if (item.Key <= doubleValue)
                last = item;
            else
                break;
        }

        return last.Value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
