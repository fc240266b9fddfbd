using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka;
using Xunit;
using EkaOption = NorveVia.UI.Framework.Eka.Optional.Option;

namespace NorveVia.Tests.PlatformUi
{
    public class SettingsExporterTests
    {
        private sealed class Item
        {
            public Item(string key, string value) { Key = key; Value = value; }
            public string Key { get; }
            public string Value { get; }
            public override bool Equals(object obj) => obj is Item other && other.Key == Key;
            public override int GetHashCode() => Key.GetHashCode();
        }

        [Fact]
        public void ExportedListImportsBackFieldForField()
        {
            var file = Path.GetTempFileName();
            try
            {
                var rows = new List<string[]>
                {
                    new[] { "a;b", "say \"hi\"", "line1\r\nline2" },
                    new[] { "plain", "", "x" },
                };
                SettingsExporter.ExportCollectionToFile(file, rows, row => row);

                var result = SettingsExporter.ImportCollectionFromFile<string[]>(
                    file, (fields, error) => EkaOption.Some(fields.ToArray()), out var imported);

                Assert.Equal(ResultCode.sOk, result);
                Assert.Equal(rows, imported);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void BadLineMarksTheImportAsAnIncorrectFileButKeepsTheItemsThatParsed()
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "\"a\"x;1\r\nok;2\r\n");

                var result = SettingsExporter.ImportCollectionFromFile<string[]>(
                    file, (fields, error) => EkaOption.Some(fields.ToArray()), out var imported);

                Assert.Equal(ResultCode.SettingsManager_ErrorIncorrectImportFile, result);
                Assert.Equal(new[] { new[] { "ok", "2" } }, imported);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void MergeStrategiesDecideWhetherImportedOrExistingItemsWin()
        {
            var existing = new List<Item> { new Item("A", "old"), new Item("B", "old") };
            var imported = new List<Item> { new Item("A", "new") };

            Assert.Same(imported, SettingsExporter.MergeCollections(CollectionImportStrategy.Replace, existing, imported));
            Assert.Equal(new[] { "A:new", "B:old" },
                SettingsExporter.MergeCollections(CollectionImportStrategy.MergeWithReplace, existing, imported).Select(i => i.Key + ":" + i.Value));
            Assert.Equal(new[] { "A:old", "B:old" },
                SettingsExporter.MergeCollections(CollectionImportStrategy.MergeWithSkip, existing, imported).Select(i => i.Key + ":" + i.Value));
        }
    }
}
