/*
 * Converts timestamps from several native report and statistic structures into local DateTime
 * values. Types with a Timestamp go straight through DateTimeConverter.DateTimeFrom and
 * ToLocalTimeSafe. Statistic and control events pass their uint date through
 * ConvertStatisticsTimeToLocalTime, which turns uint.MaxValue into DateTime.MinValue. A static
 * dictionary keyed by type lets callers fetch a typed getter delegate for any of the seven
 * supported types.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;
using System;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Services.Reports
{
	public static class ReportEventTimeConvterter
	{
        /// <summary>
        /// Each entry casts the boxed object back to its key type and calls the matching GetTime
        /// overload; a type missing here cannot get a getter from CreateEventTimeGetter.
        /// </summary>
        private static readonly Dictionary<Type, Func<object, DateTime>> TimeGetterMapper = new Dictionary<Type, Func<object, DateTime>>()
        {
            { typeof(ReportEvent), reportEvent => GetTime((ReportEvent)reportEvent) },
            { typeof(FirewallPacketEvent), reportEvent => GetTime((FirewallPacketEvent)reportEvent) },
            { typeof(ReportStatistic), reportEvent => GetTime((ReportStatistic)reportEvent) },
            { typeof(ComputerControlReportEvent), reportEvent => GetTime((ComputerControlReportEvent)reportEvent) },
            { typeof(WebSiteControlReportEvent), reportEvent => GetTime((WebSiteControlReportEvent)reportEvent) },
            { typeof(FileDownloadControlReportEvent), reportEvent => GetTime((FileDownloadControlReportEvent)reportEvent) },
            { typeof(AppControlReportEvent), reportEvent => GetTime((AppControlReportEvent)reportEvent) },
        };

        public static DateTime GetTime(this ReportEvent reportEvent)
        {
            Guard.ArgumentIsNotNull(reportEvent);
            return DateTimeConverter.DateTimeFrom(reportEvent.Timestamp).ToLocalTimeSafe();
        }

        public static DateTime GetTime(this FirewallPacketEvent reportEvent)
        {
            Guard.ArgumentIsNotNull(reportEvent);
            return DateTimeConverter.DateTimeFrom(reportEvent.Timestamp).ToLocalTimeSafe();
        }

        public static DateTime GetTime(this ReportStatistic reportEvent)
        {
            Guard.ArgumentIsNotNull(reportEvent);
            return ConvertStatisticsTimeToLocalTime(reportEvent.Date);
        }

        public static DateTime GetTime(this ComputerControlReportEvent reportEvent)
        {
            Guard.ArgumentIsNotNull(reportEvent);
            return ConvertStatisticsTimeToLocalTime(reportEvent.DateTime);
        }

        public static DateTime GetTime(this WebSiteControlReportEvent reportEvent)
        {
            Guard.ArgumentIsNotNull(reportEvent);
            return ConvertStatisticsTimeToLocalTime(reportEvent.DateTime);
        }

        public static DateTime GetTime(this FileDownloadControlReportEvent reportEvent)
        {
            Guard.ArgumentIsNotNull(reportEvent);
            return ConvertStatisticsTimeToLocalTime(reportEvent.DateTime);
        }

        public static DateTime GetTime(this AppControlReportEvent reportEvent)
        {
            Guard.ArgumentIsNotNull(reportEvent);
            return ConvertStatisticsTimeToLocalTime(reportEvent.DateTime);
        }

        public static DateTime ConvertStatisticsTimeToLocalTime(uint time)
        {
            // uint.MaxValue marks an absent date and yields DateTime.MinValue; any other value is
            // converted and made local.
            return time != uint.MaxValue ? DateTimeConverter.DateTimeFrom(time).ToLocalTimeSafe() : DateTime.MinValue;
        }

        public static TimeSpan GetStatisticsTimePeriod(uint startTime, uint finishTime)
        {
            var start = ConvertStatisticsTimeToLocalTime(startTime);
            var finish = ConvertStatisticsTimeToLocalTime(finishTime);
            // If either end fails IsValid, the period is TimeSpan.MinValue, so callers can tell an
            // unknown span from a real zero one.
            if (!start.IsValid() || !finish.IsValid()) return TimeSpan.MinValue;
            Guard.Assert(finish >= start, "finish >= start");
            return finish - start;
        }

        public static Func<TEvent, DateTime> CreateEventTimeGetter<TEvent>() where TEvent : class
        {
            // The stored Func<object, DateTime> converts to Func<TEvent, DateTime> through
            // delegate contravariance, which works only for reference types, hence the class
            // constraint; an unmapped TEvent makes the indexer throw KeyNotFoundException.
            return TimeGetterMapper[typeof(TEvent)];
        }
    }
}
