/*
 * Converts between System.DateTime and several native time encodings by forwarding each call to
 * Details.TimeConversion. The uint overload of DateTimeFrom and IsValidTime are extension methods
 * on uint.
 */
using eka.types;

namespace NorveVia.Platform.NativeInterop
{
  public static class DateTimeConverter
  {
    public static System.DateTime DateTimeFrom(this uint unixTime)
    {
      // The 32-bit value is widened to ulong, so this overload and DateTimeFromUnixTime64 share
      // one conversion path.
      return Details.TimeConversion.ConvertToDateTime((ulong)unixTime);
    }

    public static System.DateTime DateTimeFrom(ulong pragueTime)
    {
      return Details.TimeConversion.ConvertPragueTimeToDateTime(pragueTime);
    }

    public static System.DateTime DateTimeFrom(datetime_t ekaTime)
    {
      return Details.TimeConversion.ConvertToDateTime(ekaTime);
    }

    public static System.DateTime DateTimeFromUnixTime64(ulong unixTime)
    {
      return Details.TimeConversion.ConvertToDateTime(unixTime);
    }

    public static uint DateTimeToUnixTime(System.DateTime dateTime)
    {
      // The 64-bit result is cast to uint, so a value must fit in 32 bits to round-trip through
      // DateTimeFrom.
      return (uint)Details.TimeConversion.ConvertToUnixTime(dateTime);
    }

    public static ulong DateTimeToUnixTime64(System.DateTime dateTime)
    {
      return Details.TimeConversion.ConvertToUnixTime(dateTime);
    }

    public static ulong DateTimeToPragueTime(System.DateTime dateTime)
    {
      return Details.TimeConversion.ConvertToPragueTime(dateTime);
    }

    public static bool IsValidTime(this uint unixTime)
    {
      // Both zero and the value returned by InvalidUnixTime count as invalid.
      return unixTime != 0u && unixTime != Details.TimeConversion.InvalidUnixTime();
    }
  }
}
