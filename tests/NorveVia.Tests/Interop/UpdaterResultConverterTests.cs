using NorveVia.Platform.NativeInterop.Enums.Updater;
using Xunit;

namespace NorveVia.Tests.Interop
{
    /// <summary>
    /// The updater's result as the task-failed balloons and toasts show it: core codes fold into the
    /// facade results, raw codes pass only when the facade names them.
    /// </summary>
    public class UpdaterResultConverterTests
    {
        [Theory]
        [InlineData(UpdaterCoreResult.UpdateSuccessfulRetranslationFailed, UpdaterResult.Ok)]
        [InlineData(UpdaterCoreResult.ProxyAuthError, UpdaterResult.AccessDenied)]
        [InlineData(UpdaterCoreResult.NoOperationRequested, UpdaterResult.NothingToUpdate)]
        [InlineData(UpdaterCoreResult.UpdateDescriptionDamaged, UpdaterResult.InvalidIndex)]
        [InlineData(UpdaterCoreResult.CantConnectInetServer, UpdaterResult.NetError)]
        [InlineData(UpdaterCoreResult.AK_UnknownError, UpdaterResult.NetAdminKitError)]
        [InlineData(UpdaterCoreResult.InternalError, UpdaterResult.Fail)]
        public void CoreResult_FoldsIntoTheFacadeResult(UpdaterCoreResult core, UpdaterResult expected)
        {
            Assert.Equal(expected, UpdaterResultConverter.GetFacadeResult(core));
        }

        [Fact]
        public void RawCode_PassesOnlyWhenTheFacadeNamesIt()
        {
            Assert.Equal(UpdaterResult.DownloadTimeout, UpdaterResultConverter.GetFacadeResult(unchecked((uint)-2147483103)));
            Assert.Equal(UpdaterResult.NotAllComponentsAreUpdated, UpdaterResultConverter.GetFacadeResult(541196290u));
            Assert.Equal(UpdaterResult.Fail, UpdaterResultConverter.GetFacadeResult(7u));
        }
    }
}
