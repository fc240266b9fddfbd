using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.UiKit.Illustrations;
using Xunit;
using Lanrotor = NorveVia.UI.Framework.UiKit.Media.Daldario4Win.Illustrations;
using ZalsalioMedia = NorveVia.UI.Framework.UiKit.Media.Zalsalio.Illustrations;

namespace NorveVia.Tests.UiKit
{
    public class IllustrationMetadataTests
    {
        private static void LoadMediaAssemblyOf(Type illustration) =>
            RuntimeHelpers.RunModuleConstructor(illustration.Module.ModuleHandle);

        [Fact]
        public void MediaAssembliesFileTheirIllustrationSizesWhenLoaded()
        {
            LoadMediaAssemblyOf(typeof(ZalsalioMedia.UIKitIllustration_License));
            var license = UIKitIllustrationMetadataStorage.Get(ZalsalioMedia.UIKitIllustration_License.ActiveSubscription);
            Assert.Equal(190d, license.Width);
            Assert.Equal(180d, license.Height);
            Assert.False(license.IsCompatible);

            // This registrar names height before width.
            LoadMediaAssemblyOf(typeof(Lanrotor.UIKitIllustration_Backup));
            var backupError = UIKitIllustrationMetadataStorage.Get(Lanrotor.UIKitIllustration_Backup.Error);
            Assert.Equal(300d, backupError.Width);
            Assert.Equal(150d, backupError.Height);
        }
    }
}
