using System;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;
using Xunit;

namespace NorveVia.Tests.Framework
{
    public class StorageAndEnumTests
    {
        [Flags]
        private enum Settings : uint
        {
            None = 0,
            Notify = 1,
            Printer = 4
        }

        private sealed class Preferences : PersistentStorageBase
        {
            public Preferences(IKeyValueStorage storage) : base(storage)
            {
            }

            [PersistentStorage(false, 60)]
            public int Interval
            {
                get => Read(() => Interval);
                set => Save(() => Interval, value);
            }

            [PersistentStorage(true, true)]
            public bool ShowTutorial
            {
                get => Read(() => ShowTutorial);
                set => Save(() => ShowTutorial, value);
            }
        }

        [Fact]
        public void PersistentPropertiesReadTheirDefaultUntilSavedAndConvertStoredText()
        {
            var storage = new InMemoryKeyValueStorage();
            var preferences = new Preferences(storage);
            Assert.Equal(60, preferences.Interval);
            Assert.True(preferences.ShowTutorial);

            preferences.ShowTutorial = false;
            Assert.False(new Preferences(storage).ShowTutorial);

            storage.SetValue(nameof(Preferences.Interval), "15");
            Assert.Equal(15, new Preferences(storage).Interval);

            storage.SetValue(nameof(Preferences.Interval), "not a number");
            Assert.Equal(60, new Preferences(storage).Interval);
        }

        [Fact]
        public void FlagOperationsWorkOnPlainIntegers()
        {
            ulong state = 5;
            Assert.True(EnumOperations.HasFlag(state, Settings.Printer));
            Assert.False(EnumOperations.HasFlag(4u, Settings.Notify | Settings.Printer));

            uint updated = EnumOperations.UpdateFlag(1u, Settings.Printer, true);
            Assert.Equal(5u, updated);
            Assert.Equal(4u, EnumOperations.UpdateFlag(updated, Settings.Notify, false));
            Assert.Equal(Settings.Notify | Settings.Printer, EnumOperations.SetFlag(Settings.Notify, Settings.Printer));
        }

        [Fact]
        public void CastsAcceptDeclaredValuesOnly()
        {
            Assert.True(EnumOperations.TryCast(4, out Settings printer));
            Assert.Equal(Settings.Printer, printer);
            Assert.False(EnumOperations.TryCast(2, out Settings _));
            Assert.True(EnumOperations.IsValidValue<Settings>(1u));
            Assert.False(EnumOperations.IsValidValue<Settings>(3u));
            Assert.Equal(new[] { Settings.None, Settings.Notify, Settings.Printer }, EnumOperations.GetMembers<Settings>());
        }
    }
}
