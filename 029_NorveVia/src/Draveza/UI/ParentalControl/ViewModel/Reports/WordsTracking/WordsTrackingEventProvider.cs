/*
 * Loads personal-information detection events for one user through a SQLite connection factory and
 * turns them into items for the words-tracking report. GetBlockedItems loads events in the date
 * range and maps each to a PersonalInfoDetectedItem marked as blocked, with its timestamp
 * converted to local time. It then orders them through a SortedSet using DetectedItem's
 * comparison, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Common;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.ParentalControl.Service;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.WordsTracking
{
    public class DetectedItem : BaseViewModel, IComparable<DetectedItem>
    {
        public long EventId { get; set; }
        public DateTime Time { get; set; }
        public string Data { get; set; }
        public string Resource { get; set; }
        public bool IsBlocked { get; set; }

        /// <summary>
        /// Compares by Time, then by EventId, and negates the result so later items sort first. For
        /// example, items at 10:00 and 11:00 come out as 11:00, 10:00, and two with the same time
        /// come out with the higher id first.
        /// </summary>
        public int CompareTo(DetectedItem other)
        {
            int result = Comparer<DateTime>.Default.Compare(Time, other.Time);
            if (result == 0)
            {
                result = Comparer<long>.Default.Compare(EventId, other.EventId);
            }
            return -result;
        }
    }

    public class PersonalInfoDetectedItem : DetectedItem
    {
        public string PersonalInfoName { get; set; }
    }

    public class WordsTrackingEventProvider
    {
        private readonly string _userId;
        private readonly Func<Microsoft.Data.Sqlite.SqliteConnection> _connectionFactory;

        public WordsTrackingEventProvider(Func<Microsoft.Data.Sqlite.SqliteConnection> connectionFactory, string userId)
        {
            connectionFactory.ArgumentIsNotNull(nameof(connectionFactory));
            // Both null and empty user ids are rejected, because the id scopes the event query.
            userId.ArgumentIsNotNullOrEmpty($"{nameof(userId)} must not be null or empty", nameof(userId));
            _connectionFactory = connectionFactory;
            _userId = userId;
        }

        public IList<DetectedItem> GetBlockedItems(DateTime startDate, DateTime endDate)
        {
            ParCtrlTrace.Tracer.TraceInformation($"WordsTracking: Loading blocked items from {startDate} to {endDate}");
            var detectedItems = GetPersonalDataDetects(startDate, endDate, _connectionFactory, _userId);
            // The Select is lazy, so the database load runs when the SortedSet enumerates it. The
            // set drops any item that compares equal to one already added, so events with equal
            // Time and EventId collapse into one. ToList keeps the sorted order.
            return new SortedSet<DetectedItem>(detectedItems).ToList();
        }

        private static IEnumerable<DetectedItem> GetPersonalDataDetects(DateTime from, DateTime to, Func<Microsoft.Data.Sqlite.SqliteConnection> connectionFactory, string userId)
        {
            // Each event's Keyword becomes Data and its Recipient becomes Resource. IsBlocked is
            // set to true for every item.
            return PersonalInfoControlEvent.Load(userId, from, to, connectionFactory)
                .Select(
                    personalInfoEvent =>
                    new PersonalInfoDetectedItem
                    {
                        Time = personalInfoEvent.Timestamp.ToLocalTimeSafe(),
                        EventId = personalInfoEvent.Id,
                        Data = personalInfoEvent.Keyword,
                        PersonalInfoName = personalInfoEvent.PersonalInfo,
                        Resource = personalInfoEvent.Recipient,
                        IsBlocked = true
                    });
        }
    }
}
