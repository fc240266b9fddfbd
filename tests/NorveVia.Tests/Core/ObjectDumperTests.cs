using System;
using System.Collections.Generic;
using NorveVia.UI.Core.Extensions;
using NorveVia.UI.Core.Services;
using Xunit;

namespace NorveVia.Tests.Core
{
    /// <summary>
    /// The trace dumps of objects: one indented line per member, a marker for a cycle or past the
    /// depth limit, and the one-level property listing the scan task traces.
    /// </summary>
    public class ObjectDumperTests
    {
        public sealed class Node
        {
            public int Id;
            public string Name;
            public Node Next;
        }

        public sealed class Pair
        {
            public Node First;
            public Node Second;
        }

        public sealed class Holder
        {
            public List<int> Items;
        }

        public sealed class Throwing
        {
            public int Value => throw new InvalidOperationException("broken");
        }

        public sealed class Settings
        {
            public bool Flag { get; set; } = true;
            public string Text { get; set; } = "x";
            public int Count { get; set; } = 10;
            public DayOfWeek Day { get; set; } = DayOfWeek.Monday;
            public object Other { get; set; } = new object();
        }

        private static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines) + Environment.NewLine;

        [Fact]
        public void ACycleIsMarkedInsteadOfFollowed()
        {
            var node = new Node { Id = 10, Name = "a" };
            node.Next = node;

            Assert.Equal(
                Lines($"({typeof(Node)})", "  Id: 10 (hex 0xA)", "  Name: \"a\"", "  Next: { }", "    " + ObjectDumper.CircularReferenceMarker),
                node.Dump());
        }

        [Fact]
        public void AnObjectReachedTwiceBySeparatePathsIsWrittenTwice()
        {
            var shared = new Node { Id = 1 };

            var dump = new Pair { First = shared, Second = shared }.Dump();

            Assert.DoesNotContain(ObjectDumper.CircularReferenceMarker, dump);
            Assert.Equal(2, dump.Split("Id: 1 (hex 0x1)").Length - 1);
        }

        [Fact]
        public void PastTheDepthLimitOnlyTheMarkerIsWritten()
        {
            var node = new Node { Id = 1, Next = new Node { Id = 2 } };

            Assert.Equal(
                Lines($"({typeof(Node)})", "  Id: 1 (hex 0x1)", "  Name: null", "  Next: { }", "    " + ObjectDumper.MaxLogDepthIsExceededMarker),
                node.Dump(maxDepthLevel: 1));
        }

        [Fact]
        public void ACollectionShowsItsCountAndItsItemsOneLevelDeeper()
        {
            Assert.Equal(
                Lines($"({typeof(Holder)})", "  Items: ... Count 2", "    3 (hex 0x3)", "    4 (hex 0x4)"),
                new Holder { Items = new List<int> { 3, 4 } }.Dump());
        }

        [Fact]
        public void AFailingGetterGivesAnEmptyDump()
        {
            Assert.Equal(string.Empty, new Throwing().Dump());
        }

        [Fact]
        public void ShallowDumpListsTheChosenKindsOfPropertiesByName()
        {
            var settings = new Settings();

            Assert.Equal(
                "Property of settings:" + Environment.NewLine + Lines(
                    "    Count = 10 0xA",
                    "    Day = DayOfWeek.Monday",
                    "    Flag = true",
                    "    Text = [x]"),
                ObjectDumper.ShallowDump(settings));
            Assert.Equal(
                "Property of settings:" + Environment.NewLine + Lines("    Flag = true", "    Text = [x]"),
                ObjectDumper.ShallowDump(settings, TypeKind.String | TypeKind.Bool));
        }
    }
}
