namespace NorveVia.UI.Framework.UiKit.Converters.TimeConverters
{
    /// <summary>
    /// How <see cref="DateTimeConverter"/> writes a date: the standard patterns of the format culture.
    /// </summary>
    public enum DateTimeConverterFormat
    {
        /// <summary>Short date ("d").</summary>
        Short,

        /// <summary>Short date ("d").</summary>
        ShortDate,

        /// <summary>Long date ("D").</summary>
        Date,

        /// <summary>Short time ("t").</summary>
        Time,

        /// <summary>Short date and long time ("G").</summary>
        DateTime,

        /// <summary>Short date and short time ("g").</summary>
        DateTime_Short,

        /// <summary>Long date and long time ("F").</summary>
        Full,
    }

    /// <summary>
    /// Whether <see cref="DateTimeConverter"/> writes a date of the last days in another way.
    /// </summary>
    public enum DateTimeConverterRecentDaysFormat
    {
        /// <summary>Recent days are written as any other date.</summary>
        None,

        /// <summary>A date of the last seven days, today included, is led by the name of its day of the week.</summary>
        AsRecentDaysWithDayOfWeek,
    }
}
