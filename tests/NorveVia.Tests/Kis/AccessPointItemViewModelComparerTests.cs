using System.Linq;
using NorveVia.Kis.UI.WiFiAnalyzer.ViewModel;
using Xunit;

namespace NorveVia.Tests.Kis
{
    /// <summary>
    /// 029's Wi-Fi analyser keeps one detail row per kind for the chosen network: a row whose value
    /// or place changed is the same row (kept and updated), only a new kind is added and only a kind
    /// that is gone is removed.
    /// </summary>
    public class AccessPointItemViewModelComparerTests
    {
        private static AccessPointItemViewModel Item(AccessPointItemType type, object value, int order) =>
            new() { Type = type, Value = value, OrderNumber = order };

        [Fact]
        public void ARowIsTheSameRowWhateverItsValueOrPlace()
        {
            var shown = new[] { Item(AccessPointItemType.Vendor, "A", 0), Item(AccessPointItemType.SecurityMode, "WPA2", 1) };
            var actual = new[] { Item(AccessPointItemType.Vendor, "B", 1), Item(AccessPointItemType.Channel, 6u, 0) }
                .ToHashSet(AccessPointItemViewModelComparer.Instance);

            Assert.Equal(new[] { AccessPointItemType.Channel }, actual.Except(shown, AccessPointItemViewModelComparer.Instance).Select(i => i.Type));
            Assert.Equal(new[] { AccessPointItemType.SecurityMode }, shown.Except(actual, AccessPointItemViewModelComparer.Instance).Select(i => i.Type));
            Assert.True(actual.TryGetValue(shown[0], out var updated));
            Assert.Equal("B", updated.Value);
        }
    }
}
