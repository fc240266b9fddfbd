using System.Collections.Generic;
using NorveVia.Kis.UI.Reporting.ViewModel;
using NorveVia.Kis.UI.Services.ProtectionComponents;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.UI.Shell.Services;
using Xunit;

namespace NorveVia.Tests.KisShell
{
    public class KisComponentTypeConverterTests
    {
        // The features provider is resolved only by ToFeature, so none is needed here.
        private static readonly KisComponentTypeConverter Converter = new KisComponentTypeConverter(() => null);

        [Fact]
        public void WebProtectionMapsToTheWebMonitorBothWays()
        {
            Assert.Equal(ProfileName.WebMonitor, Converter.ToProfileName(ProtectionComponentType.WebAntiVirus));
            Assert.Equal(ProtectionComponentType.WebAntiVirus, Converter.ToComponentType(ProfileName.WebMonitor));
            Assert.Equal(ProtectionComponentType.SystemWatcher, Converter.ToComponentType(ProfileName.SystemWatcher));
            Assert.Equal(EventsPaneType.WebMonitoring, Converter.ToEventsType(ProtectionComponentType.WebAntiVirus));
        }

        [Fact]
        public void SharedFeaturesAndPanesListEveryComponent()
        {
            Assert.Equal(4, Converter.ToComponentTypes(FeatureId.KesDataEncryption).Count);
            Assert.Empty(Converter.ToComponentTypes(FeatureId.Firewall + 100000));
            Assert.Null(Converter.ToEventsType(ProtectionComponentType.WebCam));
            Assert.False(Converter.TryConvertToComponentType(ProfileName.WebMonitor + 100000, out _));
            Assert.Throws<KeyNotFoundException>(() => Converter.ToComponentType(ProfileName.WebMonitor + 100000));
        }
    }
}
