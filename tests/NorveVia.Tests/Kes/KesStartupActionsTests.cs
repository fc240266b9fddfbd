using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using NorveVia.Kes.UI.Agreements.Ksn;
using NorveVia.Kes.UI.Agreements.Ksn.Service;
using NorveVia.Kes.UI.Bootstrapping;
using NorveVia.Kes.UI.StartActions;
using NorveVia.Kis.UI.Bootstrapping;
using NorveVia.Kis.UI.Bootstrapping.StartupWindow;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.StartActions;
using NorveVia.Platform.NativeInterop.Eka.Product;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade;
using NorveVia.Platform.NativeInterop.Eka.Product.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Product.KsnClient;
using NorveVia.Platform.NativeInterop.Eka.Watchdog.PatchManagement;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform.Services.Settings;
using Xunit;
using Fake = NorveVia.Tests.Kes.KesKsnAgreementManagerTests.Fake;
using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Ksn.Settings;

namespace NorveVia.Tests.Kes
{
    /// <summary>
    /// The Kes startup actions, run by the startup window stage's provider: the shell navigation
    /// controller opens the KSN agreement, in the state the agreement manager answers, only while
    /// the approval is still needed, and the dashboard after it; otherwise nothing is shown.
    /// </summary>
    public class KesStartupActionsTests
    {
        private readonly Fake _native = new Fake();
        private readonly Fake _navigator = new Fake();

        [Theory]
        [InlineData(true, true, KsnApprovalState.NeedApprovalAfterPatchUpdate)]
        [InlineData(true, false, KsnApprovalState.NeedApprovalAfterInitialInstall)]
        [InlineData(false, false, null)]
        public async Task KsnAgreementOpensOnlyWhileApprovalIsNeeded(bool need, bool agreementChanged, KsnApprovalState? shown)
        {
            _native.On["IsNeedKsnApproval"] = a => { a[0] = agreementChanged; return need; };
            _navigator.On["ShowDashboard"] = a => Task.CompletedTask;
            IUnityContainer container = new UnityContainer();
            container.RegisterInstance<IKesStartupAgreementManager>(AgreementManager());
            container.RegisterInstance(_navigator.As<IShellMainWindowNavigationController>());
            container.RegisterType<StartupActionsBase, KesStartupActions>();

            await new StartupActionsWindowProviderBase(container).ShowAsync();

            Assert.Equal(shown, (KsnApprovalState?)_navigator.Args("ShowKesKsnAgreementOnStartup")?[0]);
            Assert.Equal(shown != null, _navigator.Args("ShowDashboard") != null);
        }

        private KesKsnAgreementManager AgreementManager()
        {
            return new KesKsnAgreementManager(
                new KsnAgreementStartupInfo { KsnAgreementStartupMode = KsnAgreementStartupMode.FromStartup },
                _native.As<ICompatibilityLayerSettings<Settings>>(),
                _native.As<IKsnNetworkInfoProvider>(),
                _native.As<IKsnAgreementManager>(),
                new Lazy<IKsnAgreementTextReader>(_native.As<IKsnAgreementTextReader>),
                new Lazy<IKsnAgreementProvider>(_native.As<IKsnAgreementProvider>),
                new Lazy<IKsnApprovalStorageFactory>(_native.As<IKsnApprovalStorageFactory>),
                new Lazy<IKsnAgreementChecker>(_native.As<IKsnAgreementChecker>),
                (KsnAgreementRequstBreakerEventsSubscription)RuntimeHelpers.GetUninitializedObject(typeof(KsnAgreementRequstBreakerEventsSubscription)));
        }
    }
}
