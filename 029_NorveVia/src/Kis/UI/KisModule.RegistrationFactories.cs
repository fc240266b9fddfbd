/*
 * Builds objects, lazy wrappers and delegates from the container passed in and returns them either
 * typed or boxed as object. Several results capture the container: the Lazy instances, the Func
 * factories and the vault session holder's resolve delegate. Their dependencies are therefore
 * resolved when they are first used, not when the factory method runs. A ProductType resolved from
 * the container drives two decisions: the IPM product type mapping and the profile chosen for the
 * privacy cleaner task.
 */
using System;
using NorveVia.Kis.UI.Dashboard.View;
using NorveVia.Kis.UI.Dashboard.ViewModel;
using NorveVia.Kis.UI.Encryption.View;
using NorveVia.Kis.UI.Encryption.ViewModel;
using NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels;
using NorveVia.Kis.UI.Encryption.ViewModel.Services;
using NorveVia.Kis.UI.ParentalControl.ViewModel.PasswordProtection;
using NorveVia.Kis.UI.ProtectionScore.Services;
using NorveVia.Kis.UI.ProtectionScore.Services.ViewModel;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Helpers;
using NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions;
using NorveVia.Platform.UI.Shell;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Exceptions;
using NorveVia.UI.Common.Helpers;
using NorveVia.UI.Common.IoC;
using NorveVia.UI.Common.IoC.KeyValuePair;
using NorveVia.UI.Common.PasswordProtection;
using NorveVia.UI.Core;
using NorveVia.UI.Core.BusEvents;
using NorveVia.UI.Core.Logs;
using NorveVia.UI.Core.Logs.Factory;
using NorveVia.UI.Core.Logs.Log4Net.Config;
using NorveVia.UI.Core.MVVM;
using NorveVia.UI.Core.MVVM.ViewModel;
using NorveVia.UI.Core.VisualStates;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Platform;
using NorveVia.UI.Platform.ComponentData;
using NorveVia.UI.Platform.ComponentData.BusEvents;
using NorveVia.UI.Platform.Ipm;
using NorveVia.UI.Platform.Ipm.Services;
using NorveVia.UI.Platform.Services;
using NorveVia.UI.Platform.Services.Balloons;
using NorveVia.UI.Platform.Services.Tasks.Avz;
using NorveVia.UI.Platform.Services.Tasks.Statistics;
using NorveVia.UI.Platform.Services.Taskspanel;
using NorveVia.UI.Platform.Services.Toasts.AtMoment;
using NorveVia.UI.Platform.Services.Toasts.EventHandlers.AtMoment.ContextMenu;
using NorveVia.UI.UiKit.Actions.Core;
using NorveVia.UI.UiKit.Media.LANROTOR;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.WindowsTroubleshooting.ViewModel;
using NorveVia.Kis.UI.Wizards.AvzScriptBased.WindowsTroubleshooting.Service;

namespace NorveVia.Kis.UI
{
    public partial class KisModule : PlatformModule
    {
        private sealed partial class RegistrationFactories
        {
            /// <summary>
            /// The provider gets the container plus a callback whose body is empty, so any
            /// IRecommendedFeatureState the provider hands to that callback is discarded here.
            /// </summary>
            internal object CreateRecommendedFeatureStatesProvider(NorveVia.UI.Framework.IoC.IUnityContainer unityContainer) => new NorveVia.Kis.UI.ProtectionScore.Services.RecommendedFeatureStatesProvider(unityContainer, new System.Action<NorveVia.Kis.UI.ProtectionScore.Services.IRecommendedFeatureState>(_ =>
                                                                                                                                                                                                                                              {
                                                                                                                                                                                                                                              }));
            /// <summary>
            /// This method and the three others like it take no arguments and read no state, so the
            /// result is true on every call.
            /// </summary>
            internal bool AlwaysTrueFirst()                        => true;
            internal bool AlwaysTrueSecond()                        => true;
            internal bool AlwaysTrueThird()                        => true;
            /// <summary>
            /// Registers rather than builds: once this runs, resolving IPasswordManager from c
            /// yields a ProductPasswordManager that the container creates.
            /// </summary>
            internal void RegisterPasswordManager(NorveVia.UI.Framework.IoC.IUnityContainer c) => c.RegisterType<NorveVia.UI.Common.PasswordProtection.IPasswordManager, NorveVia.Kis.UI.Services.Settings.ProductPasswordManager>();
            internal bool AlwaysTrueFourth()                        => true;
            /// <summary>
            /// The Lazy wraps c.Resolve as its value factory, so the license state provider is not
            /// resolved until Value is first read. With the default Lazy&lt;T&gt;(Func&lt;T&gt;)
            /// mode, that first resolution runs once across threads, and any exception it throws is
            /// cached and rethrown on every later Value read.
            /// </summary>
            internal object CreateLazyLicenseStateProvider(NorveVia.UI.Framework.IoC.IUnityContainer c) => new System.Lazy<NorveVia.Platform.UI.Shell.Services.IActiveLicenseStateProvider>(c.Resolve<NorveVia.Platform.UI.Shell.Services.IActiveLicenseStateProvider>);
            /// <summary>
            /// Uses the same deferral as the license provider: IUpdateAvailabilityProvider is
            /// resolved only on the first Value access.
            /// </summary>
            internal object CreateLazyUpdateAvailabilityProvider(NorveVia.UI.Framework.IoC.IUnityContainer c) => new System.Lazy<NorveVia.UI.Platform.Services.IUpdateAvailabilityProvider>(c.Resolve<NorveVia.UI.Platform.Services.IUpdateAvailabilityProvider>);
            /// <summary>
            /// Translates the container's ProductType into an IpmProductType and boxes it as
            /// object. Seven source values map to IPM values 0 through 6, for example ProductType 0
            /// gives IpmProductType 3 and ProductType 5 gives IpmProductType 4.
            /// </summary>
            internal object ResolveIpmProductType(NorveVia.UI.Framework.IoC.IUnityContainer c)
            {
                NorveVia.Platform.UI.Shell.Services.ProductType a = c.Resolve<NorveVia.Platform.UI.Shell.Services.ProductType>();
                switch(a)
                {
                    case (NorveVia.Platform.UI.Shell.Services.ProductType)7:
                        return (NorveVia.UI.Platform.Ipm.Services.IpmProductType)0;
                    case (NorveVia.Platform.UI.Shell.Services.ProductType)8:
                        return (NorveVia.UI.Platform.Ipm.Services.IpmProductType)1;
                    case (NorveVia.Platform.UI.Shell.Services.ProductType)9:
                        return (NorveVia.UI.Platform.Ipm.Services.IpmProductType)2;
                    case (NorveVia.Platform.UI.Shell.Services.ProductType)0:
                        return (NorveVia.UI.Platform.Ipm.Services.IpmProductType)3;
                    case (NorveVia.Platform.UI.Shell.Services.ProductType)5:
                        return (NorveVia.UI.Platform.Ipm.Services.IpmProductType)4;
                    case (NorveVia.Platform.UI.Shell.Services.ProductType)6:
                        return (NorveVia.UI.Platform.Ipm.Services.IpmProductType)5;
                    case (NorveVia.Platform.UI.Shell.Services.ProductType)10:
                        return (NorveVia.UI.Platform.Ipm.Services.IpmProductType)6;
                    // Any ProductType outside the seven listed cases, including 1 to 4, throws
                    // UnexpectedValueException carrying the value and the name "productType".
                    default:
                        throw new NorveVia.UI.Framework.Exceptions.UnexpectedValueException(a, null, "productType");
                }
            }
            /// <summary>
            /// Returns a factory rather than a page, and each invocation calls ResolveView on the
            /// captured container again.
            /// </summary>
            internal System.Func<NorveVia.Kis.UI.ParentalControl.View.PasswordProtection.PasswordPage> CreatePasswordPageFactory(NorveVia.UI.Framework.IoC.IUnityContainer c) => () => c.ResolveView<NorveVia.Kis.UI.ParentalControl.View.PasswordProtection.PasswordPage>();
            /// <summary>
            /// The delegate is bound to c.Resolve, so each call resolves a
            /// BrowseApplicationViewModel at that moment.
            /// </summary>
            internal object CreateBrowseApplicationViewModelFactory(NorveVia.UI.Framework.IoC.IUnityContainer c) => new System.Func<NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions.BrowseApplicationViewModel>(c.Resolve<NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions.BrowseApplicationViewModel>);
            /// <summary>
            /// The holder receives the Resolve method as a delegate, so VaultCreationSession
            /// instances are produced whenever the holder invokes it, not during this call.
            /// </summary>
            internal object CreateVaultCreationSessionHolder(NorveVia.UI.Framework.IoC.IUnityContainer c) => new NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels.VaultCreationSessionHolder(c.Resolve<NorveVia.Kis.UI.Encryption.ViewModel.CreateVaultViewModels.VaultCreationSession>);
            /// <summary>
            /// ProductType is resolved while the task is being constructed. If IsFreeVersion is
            /// true, the task uses the PrivacyCleaner1 profile, otherwise the PrivacyCleaner
            /// profile.
            /// </summary>
            internal object CreatePrivacyCleanerTask(NorveVia.UI.Framework.IoC.IUnityContainer c) => new NorveVia.UI.Platform.Services.Tasks.Avz.PrivacyCleanerTask(c.Resolve<NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.ITaskManager>(), c.Resolve<NorveVia.UI.Platform.Services.Tasks.Statistics.StatisticWrapperFactory>(), c.Resolve<NorveVia.Platform.NativeInterop.Eka.Bl.ITaskStateEventsSubscription>(), c.Resolve<NorveVia.Platform.UI.Shell.Services.ProductType>().IsFreeVersion() ? NorveVia.Platform.NativeInterop.ProfileName.PrivacyCleaner1 : NorveVia.Platform.NativeInterop.ProfileName.PrivacyCleaner);
            /// <summary>
            /// The object initializer assigns the resolved MainDashboardViewModel as DataContext
            /// right after the view's constructor runs.
            /// </summary>
            internal object CreateDashboardView(NorveVia.UI.Framework.IoC.IUnityContainer c) => new NorveVia.Kis.UI.Dashboard.View.DashboardView{DataContext = c.Resolve<NorveVia.Kis.UI.Dashboard.ViewModel.MainDashboardViewModel>()};
        }
    }
}
