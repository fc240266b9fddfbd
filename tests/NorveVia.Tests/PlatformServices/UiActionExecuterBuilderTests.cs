using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.UiExecutor;
using NorveVia.UI.Platform.Services.UiActionExecuters;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>
    /// The executer that the builder makes picks the handler of a UI action by the descriptor's
    /// type: an exact registration wins, else the one registered base type; two bases or none
    /// are errors.
    /// </summary>
    public class UiActionExecuterBuilderTests
    {
        private class ScanAction : BaseUIActionDescriptor
        {
            public ScanAction() : base(null, 1u) { }
        }

        private sealed class QuickScanAction : ScanAction
        {
        }

        private sealed class UpdateAction : BaseUIActionDescriptor
        {
            public UpdateAction() : base(null, 2u) { }
        }

        private readonly List<string> _handled = new List<string>();

        private UiActionExecuterBuilder Builder(bool withBase)
        {
            var builder = new UiActionExecuterBuilder()
                .RegisterActionExecuter(new DelegateBasedUiActionExecuter<ScanAction>(a => _handled.Add("scan " + a.GetType().Name)));
            return withBase
                ? builder.RegisterActionExecuter(new DelegateBasedUiActionExecuter<BaseUIActionDescriptor>(a => _handled.Add("any " + a.GetType().Name)))
                : builder;
        }

        [Fact]
        public void AnExactRegistrationWinsOverABaseTypeThatAlsoMatches()
        {
            var result = Builder(withBase: true).CreateUiActionExecuter().Execute(new ScanAction());

            Assert.Equal(ResultCode.sOk, result);
            Assert.Equal(new[] { "scan ScanAction" }, _handled);
        }

        [Fact]
        public void ADerivedActionGoesToItsOnlyRegisteredBase()
        {
            Builder(withBase: false).CreateUiActionExecuter().Execute(new QuickScanAction());

            Assert.Equal(new[] { "scan QuickScanAction" }, _handled);
        }

        [Fact]
        public void TwoMatchingBasesOrNoneAreRefused()
        {
            Assert.Throws<InvalidOperationException>(() => Builder(withBase: true).CreateUiActionExecuter().Execute(new QuickScanAction()));
            Assert.Throws<InvalidOperationException>(() => Builder(withBase: false).CreateUiActionExecuter().Execute(new UpdateAction()));
            Assert.Empty(_handled);
        }
    }
}
