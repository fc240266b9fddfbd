using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Platform.Views.Quarantine.Model;
using Xunit;

namespace NorveVia.Tests.Platform
{
    public class QuarantineTaskProgressTests
    {
        [Fact]
        public void OnlySuccessCodesAdvanceTheCount()
        {
            var progress = new QuarantineTaskProgress(4);

            progress.Count(ResultCode.sOk);
            progress.Count(ResultCode.sFalse);
            progress.Count(ResultCode.eOperationCanceled);

            Assert.Equal(2, progress.CountProcessed);
            Assert.Equal(4, progress.CountTotal);
        }
    }
}
