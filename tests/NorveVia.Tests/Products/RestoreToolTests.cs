using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.Pure.RestoreTool.Common.Collections;
using NorveVia.Pure.RestoreTool.Environment;
using NorveVia.Pure.RestoreTool.NativeInterop;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.Pure.RestoreTool.Visuals.Interactivity;
using NorveVia.UI.Core.Autotests;
using NorveVia.UI.Core.Services;
using Prism.Regions;
using Xunit;

namespace NorveVia.Tests.Products
{
    public class RestoreToolTests
    {
        private sealed class Node
        {
            public Node(string name, params Node[] children)
            {
                Name = name;
                Children = children;
            }

            public string Name { get; }

            public Node[] Children { get; }
        }

        private sealed record Item(string Name, int Level, Item Parent, int ChildrenCount);

        private static readonly Node[] Forest =
        {
            new Node("A", new Node("A1", new Node("A1a")), new Node("A2")),
            new Node("B"),
        };

        [Fact]
        public void PreOrderConverter_YieldsParentsBeforeChildrenWithLevelsParentsAndChildCounts()
        {
            var items = new PreOrderTraversalBasedTreeToEnumerableConverter()
                .ConvertTreeToEnumerable<Node, Item>(
                    Forest,
                    n => n.Children,
                    c => new Item(c.Node.Name, c.Level, c.Parent, c.ChildrenCount))
                .Select(i => $"{i.Name}:{i.Level}:{i.Parent?.Name ?? "-"}:{i.ChildrenCount}");

            Assert.Equal(new[] { "A:0:-:2", "A1:1:A:1", "A1a:2:A1:0", "A2:1:A:0", "B:0:-:0" }, items);
        }

        [Fact]
        public void CombinedPathValidator_FirstErrorWinsAndEmptyListAcceptsAnyPath()
        {
            var calls = new List<string>();
            var validator = new CombinedPathValidator();
            Assert.Equal(PathValidationError.None, validator.CombinedValidator("x"));

            validator.Add(p => { calls.Add("empty"); return p.Length == 0 ? PathValidationError.Empty : PathValidationError.None; });
            validator.Add(p => { calls.Add("long"); return p.Length > 3 ? PathValidationError.IsTooLong : PathValidationError.None; });
            validator.Add(p => { calls.Add("format"); return PathValidationError.IncorrectFormat; });

            Assert.Equal(PathValidationError.Empty, validator.CombinedValidator(""));
            Assert.Equal(new[] { "empty" }, calls);
            Assert.Equal(PathValidationError.IsTooLong, validator.CombinedValidator("abcd"));
            Assert.Equal(PathValidationError.IncorrectFormat, validator.CombinedValidator("abc"));
        }

        [Fact]
        public void RestoreToolEnvironment_ReadsConfigVariablesAndMapsUndefinedOnesToEmpty()
        {
            string configPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            File.WriteAllText(configPath, "<config><Localization>de-DE</Localization></config>");
            try
            {
                // As RestoreToolLoader joins them: the environment comes from the provider named by config.xml.
                var environment = new RestoreToolEnvironment(new NativeServicesProvider(configPath, false).CreateEnvironment());

                Assert.Equal("de-DE", environment.Localization);
                Assert.Equal("", environment.ProductType);
            }
            finally
            {
                File.Delete(configPath);
            }
        }

        [Fact]
        public void BackNavigationService_GoBackBeforeItsRegionIsRegistered_ReturnsFalse()
        {
            var service = new BackNavigationService(new ViewNavigationEvents(new UiEventControllerStub()), new RegionManager(), "MainWindowContainerRegion");

            Assert.False(service.GoBack());
        }
    }
}
