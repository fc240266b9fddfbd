using System;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Platform.Services.Alerts.Services;
using NorveVia.UI.Platform.Services.Threats;
using Xunit;

namespace NorveVia.Tests.PlatformServices
{
    /// <summary>
    /// 006's reading of an ask-object request: the detect group the alerts show by detect type,
    /// the alert's time limit, and the chosen action checked against the offered mask.
    /// </summary>
    public class AskObjectActionExtensionsTests
    {
        // The native record's fields held in managed memory; the record itself needs the product.
        public class Request : AskObjectAction
        {
            private uint _detectType, _mask, _result, _timeout;
            public override uint DetectType { get => _detectType; set => _detectType = value; }
            public override uint ActionsMask { get => _mask; set => _mask = value; }
            public override uint ResultAction { get => _result; set => _result = value; }
            public override uint Reserved0 { get => _timeout; set => _timeout = value; }
        }

        private static Request NewRequest() => (Request)RuntimeHelpers.GetUninitializedObject(typeof(Request));

        [Theory]
        [InlineData(DetectType.Trojware, DetectGroup.Malware)]
        [InlineData(DetectType.Virware, DetectGroup.Malware)]
        [InlineData(DetectType.Adware, DetectGroup.Adware)]
        [InlineData(DetectType.Riskware, DetectGroup.Riskware)]
        [InlineData(DetectType.Urgent, DetectGroup.KsnDetect)]
        [InlineData(DetectType.Phishing, DetectGroup.DangerousContent)]
        [InlineData(DetectType.Unknown, DetectGroup.UnknownSoftware)]
        public void TheDetectTypeGivesTheGroup(DetectType type, DetectGroup expected)
        {
            var request = NewRequest();
            request.DetectType = (uint)type;

            Assert.Equal(expected, request.GetDetectGroup());
        }

        [Theory]
        [InlineData(0u, -1L)]
        [InlineData(30000u, 30L)]
        public void ZeroMeansNoTimeLimitElseMilliseconds(uint reserved, long seconds)
        {
            var request = NewRequest();
            request.Reserved0 = reserved;

            Assert.Equal(seconds < 0 ? TimeSpan.MaxValue : TimeSpan.FromSeconds(seconds), request.GetTimeout());
        }

        [Fact]
        public void OnlyAnOfferedActionIsRecorded()
        {
            var request = NewRequest();
            request.ActionsMask = (uint)(ActionId.Quarantine | ActionId.Delete);

            request.SelectAction(ActionId.Delete);
            Assert.Throws<InvalidOperationException>(() => request.SelectAction(ActionId.Disinfect));

            Assert.Equal((uint)ActionId.Delete, request.ResultAction);
        }
    }
}
