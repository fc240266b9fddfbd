/*
 * Age buckets from Future to MoreYear, valued 0 to 8.
 */
namespace NorveVia.Platform.UI.Ksn.Enums
{
    public enum KsnFileAge
    {
        Future,
        Today,
        Yesterday,
        LessWeek,
        LessTwoWeek,
        LessMonth,
        MoreMonth,
        MoreHalfYear,
        MoreYear
    }
}
