using System;
using System.IO;
using System.Linq;
using LinqToDB;
using LinqToDB.Data;
using LinqToDB.DataProvider.SQLite;
using Microsoft.Data.Sqlite;

namespace NorveVia.Tests.Reports
{
    /// <summary>
    /// A reports database file in the temp folder: the test makes the report views as tables of the
    /// mapped rows and fills them; the provider under test opens the file read only.
    /// </summary>
    internal sealed class ReportDatabase : IDisposable
    {
        public ReportDatabase()
        {
            Location = Path.Combine(Path.GetTempPath(), $"reports-{Guid.NewGuid():N}.db");
            Connection = new DataConnection(new DataOptions().UseSQLite($"Data Source={Location}", SQLiteProvider.Microsoft));
        }

        public string Location { get; }

        public DataConnection Connection { get; }

        public ReportDatabase View<T>(params T[] rows) where T : class
        {
            Connection.CreateTable<T>();
            foreach (var row in rows)
            {
                Connection.Insert(row);
            }

            return this;
        }

        /// <summary>Fills the views' not-null text and hash columns so a row can be stored.</summary>
        public static T Row<T>(long time, Action<T> set = null) where T : new()
        {
            var row = new T();
            foreach (var property in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                if (property.PropertyType == typeof(string))
                {
                    property.SetValue(row, string.Empty);
                }
                else if (property.PropertyType == typeof(byte[]))
                {
                    property.SetValue(row, Array.Empty<byte>());
                }
            }

            typeof(T).GetProperty("TimeStamp").SetValue(row, time);
            set?.Invoke(row);
            return row;
        }

        public void Dispose()
        {
            Connection.Dispose();
            SqliteConnection.ClearAllPools();
            File.Delete(Location);
        }
    }
}
