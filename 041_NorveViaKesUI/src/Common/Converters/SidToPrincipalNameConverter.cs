/*
 * Converts a SID string to a principal name for display; null, non-string, empty or whitespace
 * values become an empty string and are not looked up.
 */
using System;
using System.Globalization;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.UiKit.Converters.BaseMarkupExtensions;

namespace NorveVia.Kes.UI.Common.Converters
{
  public class SidToPrincipalNameConverter : ValueConverterMarkupExtension<SidToPrincipalNameConverter>
  {
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var sid = value as string;
      return string.IsNullOrWhiteSpace(sid) ? string.Empty : PrincipalInfoProvider.GetPrincipalNameBySid(sid);
    }
  }
}
