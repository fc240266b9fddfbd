extern alias kart;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using kart::NorveVia.Kart.UI.Services.Settings;
using kart::NorveVia.Kart.UI.Settings.ViewModel.BlockedItems;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product.Kart.ForbiddenApps;
using NorveVia.UI.Framework.UiKit.Input;
using NorveVia.UI.Platform.Services.Settings;
using Xunit;
using TrustedZoneSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Kart.TrustedZone.Settings;

namespace NorveVia.Tests.Kart
{
    /// <summary>
    /// The blocked applications list: each path shows once (paths differing in case are other
    /// rows), a failed read shows an empty list; unblocking goes through the secure desktop; a
    /// move to trusted asks once, and the app is unblocked only when the trusted list took it.
    /// </summary>
    public class BlockedAppsViewModelTests
    {
        public class Recorder : DispatchProxy
        {
            public readonly List<string> Calls = new();
            public Func<MethodInfo, object> Answer = _ => null;

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Calls.Add(targetMethod.Name);
                var type = targetMethod.ReturnType;
                return Answer(targetMethod) ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
            }
        }

        private sealed class ForbiddenApps : IForbiddenApps
        {
            public List<string> Apps;
            public ResultCode ReadResult = ResultCode.sOk;
            public readonly List<string> Calls = new();

            public ResultCode GetForbiddenApps(ref IList<string> forbiddenApps) { forbiddenApps = Apps?.ToList(); return ReadResult; }
            public ResultCode RemoveForbiddenApp(string path) { Calls.Add("Remove " + path); Apps.Remove(path); return ResultCode.sOk; }
            public ResultCode RemoveForbiddenAppWithSecureDesktop(string path) { Calls.Add("SecureRemove " + path); Apps.Remove(path); return ResultCode.sOk; }
            public T QueryInterface<T>() => throw new NotSupportedException();
            public void Dispose() { }
        }

        private sealed class Clipboard : IClipboardService
        {
            public void SetText(string text) { }
            public string GetText() => null;
            public void Clear() { }
            public void SetDataObject(object data, bool copy) { }
        }

        private static BlockedAppsViewModel List(ForbiddenApps apps, ResultCode trustedResult, out Recorder trustedZone)
        {
            var trusted = DispatchProxy.Create<ICompatibilityLayerSettings<TrustedZoneSettings>, Recorder>();
            trustedZone = (Recorder)(object)trusted;
            trustedZone.Answer = m => m.Name == "ApplyCompatibilityLayerSettings" ? trustedResult : null;
            var settings = DispatchProxy.Create<ISettingsManager, Recorder>();
            ((Recorder)(object)settings).Answer = m => m.Name == "get_TrustedZoneSettings" ? trusted : null;

            var list = new BlockedAppsViewModel(apps, settings, new Clipboard());
            list.UpdateList();
            return list;
        }

        [Fact]
        public void EachPathShowsOnceAndAFailedReadShowsNone()
        {
            var list = List(new ForbiddenApps { Apps = new() { @"C:\a.exe", @"C:\A.exe", @"C:\a.exe" } }, ResultCode.sOk, out _);
            Assert.Equal(new[] { @"C:\a.exe", @"C:\A.exe" }, list.BlockedList.Select(i => i.Path));
            Assert.False(list.IsEmpty);

            Assert.True(List(new ForbiddenApps { ReadResult = ResultCode.eFail }, ResultCode.sOk, out _).IsEmpty);
        }

        [Fact]
        public void UnblockGoesThroughTheSecureDesktopAndRefreshesTheList()
        {
            var apps = new ForbiddenApps { Apps = new() { @"C:\a.exe", @"C:\b.exe" } };
            var list = List(apps, ResultCode.sOk, out _);

            list.BlockedList[0].UnblockCommand.Execute(null);

            Assert.Equal(new[] { @"SecureRemove C:\a.exe" }, apps.Calls);
            Assert.Equal(new[] { @"C:\b.exe" }, list.BlockedList.Select(i => i.Path));
        }

        [Theory]
        [InlineData(ResultCode.sOk, new[] { @"Remove C:\a.exe" }, new string[0])]
        [InlineData(ResultCode.eFail, new string[0], new[] { @"C:\a.exe" })]
        public void MoveToTrustedAsksOnceAndUnblocksOnlyWhatTheTrustedListTook(ResultCode trustedResult, string[] calls, string[] left)
        {
            var apps = new ForbiddenApps { Apps = new() { @"C:\a.exe" } };
            var list = List(apps, trustedResult, out var trustedZone);
            var raised = 0;
            list.MoveToTrustedRequest.Raised += (_, _) => raised++;

            list.BlockedList[0].MoveToTrustedCommand.Execute(null);
            list.BlockedList[0].MoveToTrustedCommand.Execute(null);
            Assert.Equal(1, raised);
            Assert.Empty(trustedZone.Calls);

            list.MoveToTrustedRequest.InteractionObject.Confirm();

            Assert.Equal(new[] { "Apply", "ApplyCompatibilityLayerSettings" }, trustedZone.Calls);
            Assert.Equal(calls, apps.Calls);
            Assert.Equal(left, list.BlockedList.Select(i => i.Path));
        }
    }
}
