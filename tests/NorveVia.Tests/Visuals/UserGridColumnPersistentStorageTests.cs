using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Visuals.PersistentStorage;
using NorveVia.UI.Framework.Storage.KeyValue;
using Xunit;

namespace NorveVia.Tests.Visuals
{
    public class UserGridColumnPersistentStorageTests
    {
        private sealed class MemoryStorage : IKeyValueStorage
        {
            public Dictionary<string, object> Values { get; } = new();

            public Func<string, bool> RefuseKey { get; set; } = _ => false;

            public object GetValue(string key, object defaultValue) => Values.TryGetValue(key, out var value) ? value : defaultValue;

            public bool SetValue(string key, object value)
            {
                if (RefuseKey(key))
                    return false;
                Values[key] = value;
                return true;
            }
        }

        [Fact]
        public void SettingsAreStoredAsThreeEntriesPerColumnAndReadBack()
        {
            var memory = new MemoryStorage();
            var storage = new UserGridColumnPersistentStorage(memory);

            storage.SetColumnSettings("Events", "Time", new UserGridColumnSettings { Width = 120, DisplayIndex = 2, IsVisible = false });

            Assert.Equal("120", memory.Values[@"\GridsSettings\Events\Time\width"]);
            Assert.Equal("2", memory.Values[@"\GridsSettings\Events\Time\displayIndex"]);
            Assert.Equal("False", memory.Values[@"\GridsSettings\Events\Time\visibility"]);
            var read = storage.TryGetColumnSettings("Events", "Time");
            Assert.Equal((120, 2, false), (read.Width, read.DisplayIndex, read.IsVisible));
        }

        [Fact]
        public void APartlyStoredColumnReadsAsAbsentAndGivesACopyOfTheDefault()
        {
            var memory = new MemoryStorage { RefuseKey = key => key.EndsWith("width") };
            var storage = new UserGridColumnPersistentStorage(memory);
            storage.SetColumnSettings("Events", "Time", new UserGridColumnSettings { Width = 120, DisplayIndex = 2, IsVisible = true });

            Assert.Null(storage.TryGetColumnSettings("Events", "Time"));
            var defaultValue = new UserGridColumnSettings { Width = 50, DisplayIndex = 0, IsVisible = true };
            var result = storage.GetColumnSettings("Events", "Time", defaultValue);
            Assert.NotSame(defaultValue, result);
            Assert.Equal((50, 0, true), (result.Width, result.DisplayIndex, result.IsVisible));
        }

        [Fact]
        public void BlankNamesAreRejected()
        {
            var storage = new UserGridColumnPersistentStorage(new MemoryStorage());

            Assert.ThrowsAny<ArgumentException>(() => storage.TryGetColumnSettings(" ", "Time"));
            Assert.ThrowsAny<ArgumentException>(() => storage.SetColumnSettings("Events", "", new UserGridColumnSettings()));
        }
    }
}
