extern alias kart;
using System.Collections.Generic;
using System.Linq;
using kart::NorveVia.Kart.UI.Protection.Service;
using kart::NorveVia.Kart.UI.Protection.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The protection page's groups by edition: Home shows the home encryption group and ends
    /// with security control; Business shows the business encryption group and adds detection
    /// and response; the premium tile always stands fourth.
    /// </summary>
    public class ProtectionViewModelTests
    {
        private sealed class Environment : IEnvironment
        {
            public string Edition;

            public string ExpandEnvironmentString(string stringForExpand) =>
                stringForExpand == "%KartEdition%" ? Edition : stringForExpand;
        }

        [Theory]
        [InlineData("Home", "Advanced Essential Encryption_Home Premium SecurityControl")]
        [InlineData("Business", "Advanced Essential Encryption_Bussiness Premium SecurityControl DetectionAndResponse")]
        public void EachEditionShowsItsGroupsInOrder(string edition, string groups)
        {
            var shown = new List<string>();

            new ProtectionViewModel(
                new ProtectionComponentsLoader(_ => null),
                new ProductEnvironment(new Environment { Edition = edition }, ProductType.DaldarioInternetSecurity),
                () => { shown.Add("Premium"); return null; },
                (group, _) => { shown.Add(group.ToString()); return null; });

            Assert.Equal(groups, string.Join(" ", shown));
        }
    }
}
