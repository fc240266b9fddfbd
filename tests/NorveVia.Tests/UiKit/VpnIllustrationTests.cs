using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.UiKit.Illustrations;
using NorveVia.UI.Framework.UiKit.Media.Vpn.Illustrations;
using Xunit;

namespace NorveVia.Tests.UiKit
{
    public class VpnIllustrationTests
    {
        [Fact]
        public void VpnMediaAssemblyFilesEachGroupsSizesWhenLoaded()
        {
            RuntimeHelpers.RunModuleConstructor(typeof(UIKitIllustration_Flags).Module.ModuleHandle);

            Assert.Equal(150d, UIKitIllustrationMetadataStorage.Get(UIKitIllustration_Common.ConnectionFail).Width);
            Assert.Equal(28d, UIKitIllustrationMetadataStorage.Get(UIKitIllustration_Flags.ZW).Height);
            Assert.Equal(64d, UIKitIllustrationMetadataStorage.Get(UIKitIllustration_License.LicenseOk).Width);
            Assert.Equal(400d, UIKitIllustrationMetadataStorage.Get(UIKitIllustration_License.TooManyDevices2).Height);
            Assert.Equal(200d, UIKitIllustrationMetadataStorage.Get(UIKitIllustration_Promo.Slide3).Width);
        }
    }
}
