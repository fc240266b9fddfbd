using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using NorveVia.Kes.UI.Agreements.Ksn;
using NorveVia.Kes.UI.Agreements.Ksn.Service;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Product.KsnClient;
using NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Platform.Services.Settings;
using Xunit;
using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The KSN agreement screen's manager: whether approval is needed and why, which text the
    /// startup mode shows (the patch's, or the private network's with no ids), and where the
    /// user's choice goes (the patch approval store with the shown agreement's ids, or the
    /// current agreement); the native close-all request reaches the screen.
    /// </summary>
    public class KesKsnAgreementManagerTests
    {
        private readonly Fake _native = new Fake();
        private readonly Fake _writer = new Fake();
        private readonly KsnAgreementRequstBreakerEventsSubscription _events =
            (KsnAgreementRequstBreakerEventsSubscription)RuntimeHelpers.GetUninitializedObject(typeof(KsnAgreementRequstBreakerEventsSubscription));

        [Theory]
        [InlineData(false, true, KsnApprovalState.NotApproved)]
        [InlineData(true, true, KsnApprovalState.NeedApprovalAfterPatchUpdate)]
        [InlineData(true, false, KsnApprovalState.NeedApprovalAfterInitialInstall)]
        public void ApprovalStateTellsWhyApprovalIsNeeded(bool need, bool agreementChanged, KsnApprovalState expected)
        {
            _native.On["IsNeedKsnApproval"] = a => { a[0] = agreementChanged; return need; };
            Assert.Equal(expected, Manager(KsnAgreementStartupMode.FromStartup).CheckKsnAgreement());
        }

        [Fact]
        public void AcceptedPatchAgreementIsStoredWithTheIdsOfTheTextShown()
        {
            var patch = Guid.NewGuid();
            _native.On["GetKsnAgreementData"] = a =>
            {
                a[1] = "patch text";
                a[2] = new List<string> { "req", "stat" };
                return Equals(a[0], patch);
            };
            var manager = Manager(KsnAgreementStartupMode.OnPatchUpdateAccepted, patch);

            Assert.Equal("patch text", manager.GetKsnAgreementText());
            manager.ChangeKsnState(true);

            Assert.Equal(new object[] { new[] { "req", "stat" }, true }, _writer.Args("WriteApprovalStatus"));
            Assert.Null(_native.Args("SetChoiceCurrentAgreement"));
        }

        [Fact]
        public void UnreadablePatchAgreementGivesAnEmptyTextWithoutIds()
        {
            var info = Manager(KsnAgreementStartupMode.OnPatchUpdateAccepted).GetKsnAgreementInfoByPatchId(Guid.NewGuid());
            Assert.Equal(new[] { string.Empty, string.Empty, string.Empty }, new[] { info.AgreementText, info.RequestId, info.StatisticsId });
        }

        [Fact]
        public void ChoiceAtStartupAnswersBothCurrentAgreements()
        {
            Manager(KsnAgreementStartupMode.FromStartup).ChangeKsnState(false);

            Assert.Equal(new object[] { false, false }, _native.Args("SetChoiceCurrentAgreement"));
            Assert.Null(_native.Args("CreateKsnApprovalStorageWriter"));
        }

        [Fact]
        public void PrivateNetworkShowsItsOwnAgreementWithoutIds()
        {
            _native.On["GetNetworkStatus"] = a => { a[0] = true; return true; };
            _native.On["GetNksnEula"] = a => { a[0] = "private text"; return true; };
            var manager = Manager(KsnAgreementStartupMode.FromSettings);

            Assert.Equal("private text", manager.GetKsnAgreementText());
            var info = manager.GetCurrentKsnAgreement();
            Assert.Equal(new[] { string.Empty, string.Empty }, new[] { info.RequestId, info.StatisticsId });
        }

        [Fact]
        public void AnUnknownModeIsRefused()
        {
            var manager = Manager((KsnAgreementStartupMode)99);
            Assert.Throws<UnexpectedValueException>(() => manager.GetKsnAgreementText());
            Assert.Throws<UnexpectedValueException>(() => manager.ChangeKsnState(true));
        }

        [Fact]
        public void NativeCloseAllRequestReachesTheScreen()
        {
            var manager = Manager(KsnAgreementStartupMode.FromStartup);
            var closed = 0;
            manager.CloseKsnAgreementsRequest += () => closed++;

            _events.raise_CloseAllRequestsEvent();

            Assert.Equal(1, closed);
            GC.KeepAlive(manager);
        }

        private KesKsnAgreementManager Manager(KsnAgreementStartupMode mode, Guid patchId = default)
        {
            _native.On["CreateKsnApprovalStorageWriter"] = a => _writer.As<IKsnApprovalStorageWriter>();
            return new KesKsnAgreementManager(
                new KsnAgreementStartupInfo { KsnAgreementStartupMode = mode, PatchId = patchId },
                _native.As<ICompatibilityLayerSettings<Settings>>(),
                _native.As<IKsnNetworkInfoProvider>(),
                _native.As<IKsnAgreementManager>(),
                new Lazy<IKsnAgreementTextReader>(_native.As<IKsnAgreementTextReader>),
                new Lazy<IKsnAgreementProvider>(_native.As<IKsnAgreementProvider>),
                new Lazy<IKsnApprovalStorageFactory>(_native.As<IKsnApprovalStorageFactory>),
                new Lazy<IKsnAgreementChecker>(_native.As<IKsnAgreementChecker>),
                _events);
        }

        /// <summary>
        /// Stands for the native KSN services: answers each call by the handler the test set for its
        /// name (else the default value) and records the arguments of the last call by name.
        /// </summary>
        public sealed class Fake
        {
            private readonly Dictionary<string, object[]> _args = new Dictionary<string, object[]>();

            public Dictionary<string, Func<object[], object>> On { get; } = new Dictionary<string, Func<object[], object>>();

            public object[] Args(string name) => _args.TryGetValue(name, out var args) ? args : null;

            public T As<T>()
            {
                var proxy = DispatchProxy.Create<T, Proxy>();
                ((Proxy)(object)proxy).Owner = this;
                return proxy;
            }

            public class Proxy : DispatchProxy
            {
                public Fake Owner { get; set; }

                protected override object Invoke(MethodInfo targetMethod, object[] args)
                {
                    Owner._args[targetMethod.Name] = args;
                    if (Owner.On.TryGetValue(targetMethod.Name, out var answer))
                        return answer(args);
                    return targetMethod.ReturnType.IsValueType && targetMethod.ReturnType != typeof(void)
                        ? Activator.CreateInstance(targetMethod.ReturnType)
                        : null;
                }
            }
        }
    }
}
