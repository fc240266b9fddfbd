/*
 * Decides from license state, VPN provider mode, regional info and statement acceptance which
 * blocking page the GUI should show (regional info, unavailable regions, unsupported provider,
 * statement, license or tutorial). It also decides whether the currently shown view may be
 * replaced by such a page. Each NeedToBeBlocked check reads the injected services at call time,
 * returns a bool and traces the branch it took. The interruption checks share one mutable flag
 * that StopInterruptions and ResumeInterruptions toggle. MainWindowRegionViewCanBeInterrupted
 * finds the active view of the "MainWindow" region and hands its type to ViewCanBeInterrupted.
 */
using System.Collections.Generic;
using System;
using NorveVia.Platform.NativeInterop.Eka.VpnClient;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Navigation;
using NorveVia.Ksde.UI.FRW.View;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;
using NorveVia.Ksde.UI.Services.PromotableVpnProvider;
using NorveVia.Ksde.UI.Services.VpnProviderMode;
using NorveVia.Ksde.UI.Tutorial.View;
using NorveVia.Ksde.UI.Activation.View;
using NorveVia.Ksde.UI.Ucp.View;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using LicenseMode = NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2.LicenseMode;

namespace NorveVia.Ksde.UI.Services.Licensing
{
    /// <summary>
    ///     Checker of gui blocking based on license state.
    /// </summary>
    public sealed class GuiBlockingChecker
    {
        #region Fields

        /// <summary>
        /// Information about regions: provider and geopost.
        /// </summary>
        private readonly RegionalInfoProvider _regionalInfoProvider;

        /// <summary>
        /// Facade for full application mode operations.
        /// </summary>
        private readonly VpnProviderModeFacade _vpnProviderModeFacade;

        /// <summary>
        /// The service for pormotable Vpn Provider feature.
        /// </summary>
        private readonly PromotableVpnProviderService _promotableVpnProviderService;

        /// <summary>
        /// Vpn statements wrapper service.
        /// </summary>
        private readonly VpnStatementProviderWrapper _vpnStatementProviderWrapper;

        /// <summary>
        /// Contains all the regions of KSDE.
        /// </summary>
        private readonly Regions _regions;

        /// <summary>
        /// Tracer for logging.
        /// </summary>
        private readonly ComponentTracer _tracer;

        /// <summary>
        /// A license state service.
        /// </summary>
        private readonly LicenseStateService _licenseStateService;

        /// <summary>
        /// A set of views that should no be interrupted due to another view interrupt.
        /// </summary>
        private readonly ISet<Type> _cannotBeInterruptedViews = new HashSet<Type>
        {
            typeof(TutorialView),
            typeof(ActivationView),
            typeof(UcpRegistrationView),
            typeof(UcpLoginView),
            typeof(FirstRunWizardView),
            typeof(UcpAutoRegistrationView),
            typeof(VpnProviderInfoWaitingView)
        };

        /// <summary>
        /// Is interruption now available.
        /// </summary>
        private bool _isInterruptionAvailable = true;

        #endregion


        #region  Constructors

        public GuiBlockingChecker(RegionalInfoProvider regionalInfoProvider, Regions regions,
                                  VpnProviderModeFacade vpnProviderModeFacade,
                                  VpnStatementProviderWrapper vpnStatementProviderWrapper,
                                  PromotableVpnProviderService promotableVpnProviderService,
                                  LicenseStateService licenseStateService)
        {
            _tracer = ComponentTracer.Get(TraceComponents.Services, this);
            // Every dependency passes through Guard.EnsureArgumentIsNotNull before it is stored,
            // so no later method checks these fields for null.
            _regionalInfoProvider = Guard.EnsureArgumentIsNotNull(regionalInfoProvider);
            _regions = Guard.EnsureArgumentIsNotNull(regions);
            _vpnProviderModeFacade = Guard.EnsureArgumentIsNotNull(vpnProviderModeFacade);
            _vpnStatementProviderWrapper = Guard.EnsureArgumentIsNotNull(vpnStatementProviderWrapper);
            _promotableVpnProviderService = Guard.EnsureArgumentIsNotNull(promotableVpnProviderService);
            _licenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService);
        }

        #endregion


        #region Methods

        /// <summary>
        /// Stopps any interruptions.
        /// </summary>
        public void StopInterruptions()
        {
            _tracer.TraceInformation("Interruptions is unavailable");
            // Only ViewCanBeInterrupted reads this flag. While it is false, automatic
            // interruptions are refused, but manual ones are still evaluated by the remaining
            // rules.
            _isInterruptionAvailable = false;
        }

        /// <summary>
        /// Resumes interruption.
        /// </summary>
        public void ResumeInterruptions()
        {
            _tracer.TraceInformation("Interruptions is available");
            _isInterruptionAvailable = true;
        }

        /// <summary>
        /// Check, whether gui should be blocked with regional info page.
        /// </summary>
        public bool NeedToBeBlockedWithRegionalInfo()
        {
            // If gui mode is switching mode (Neutral: the provider is not settled yet), we must show it in advance.
            return _vpnProviderModeFacade.GuiMode == GuiVpnProviderMode.Neutral
                && !_regionalInfoProvider.HasRegionalInfo;
        }

        /// <summary>
        /// Check, whether gui should be blocked with unavailable regions page.
        /// </summary>
        public bool NeedToBeBlockedWithUnavailableRegionsPage()
        {
            return _vpnProviderModeFacade.IsUnavailableRegionsMode;
        }

        /// <summary>
        /// Check, whether gui should be blocked with unsupported provider page.
        /// </summary>
        public bool NeedToBeBlockedWithUnsupportedProviderPage()
        {
            // Either source is enough: a license typed as unsupported provider blocks even when
            // the provider mode facade does not report it, and the reverse.
            return _licenseStateService.LicenseType.IsUnsupportedProvider
                || _vpnProviderModeFacade.IsUnsupportedProviderMode;
        }

        /// <summary>
        /// Check, whether gui should be blocked with statement notification page
        /// </summary>
        public bool NeedToBeBlockedWithStatement(BaseLicenseType licenseType)
        {
            Guard.ArgumentIsNotNull(licenseType);

            // The checks run in a fixed order, and the first one that matches decides the result.
            // Only Free-mode licenses can ever be blocked with a statement.
            if(licenseType.LicenseMode != LicenseMode.Free)
            {
                _tracer.TraceInformation($"Gui won`t be blocked with a statement, cause LicenseMode is not {LicenseMode.Free}.");
                return false;
            }

            // Any concrete unavailable reason rules out the statement page; only Unknown lets
            // evaluation continue.
            if(licenseType.UnavailableModeInfoReason.Value != UnavailableLicenseModeReason.Unknown)
            {
                _tracer.TraceInformation($"Gui won`t be blocked with a statement, cause Unavailable reason is not {UnavailableLicenseModeReason.Unknown}.");
                return false;
            }

            // This returns false when the license names no provider or when that provider's
            // statement is already accepted. The helper traces its own reason, so no trace is
            // written here.
            if(!IsVpnProviderMayRequireAcceptance(licenseType))
            {
                return false;
            }

            // A free license with no base license is excluded before the provider's free-mode
            // setting is looked at, even if its statement is unaccepted.
            if(licenseType.IsFreeWithoutLicense)
            {
                _tracer.TraceInformation("Gui won`t be blocked with a statement, " +
                    "cause license type is Free without based license.");
                return false;
            }

            // The cast from the nullable provider is reached only after the null test on the left
            // of &&. It blocks when regional info reports free mode enabled for that provider.
            if(licenseType.UnavailableModeInfoVpnProvider != null &&
                _regionalInfoProvider.IsProviderFreeModeEnabled((VpnProvider)licenseType.UnavailableModeInfoVpnProvider!))
            {
                _tracer.TraceInformation(
                    "Gui will be blocked with a statement, cause license type is Free with based license " +
                    $"and an unavailable vpn provider is {licenseType.UnavailableModeInfoVpnProvider} with enabled free mode.");
                return true;
            }

            // The negated term is true when the license is active, in grace or not yet activated.
            // The whole condition therefore blocks in those cases and for any
            // TransientLicenseType. Only an activated license that is neither active nor in grace,
            // such as an expired one, falls through to false.
            if(!(!licenseType.IsActive && !licenseType.IsInGrace && licenseType.IsActivated) ||
                licenseType is TransientLicenseType)
            {
                _tracer.TraceInformation("Gui will be blocked with a statement, cause there is a (active/grace/not activated) license.");
                return true;
            }

            _tracer.TraceInformation("Gui won`t be blocked with a statement, cause there are no conditions for it.");
            return false;
        }

        /// <summary>
        /// Check, whether gui should be blocked with license page.
        /// </summary>
        public bool NeedToBeBlockedWithLicense(BaseLicenseType licenseType )
        {
            Guard.ArgumentIsNotNull(licenseType);
            // IsVpnProviderFreeModeEnabled returns bool?, and only an explicit false blocks. For
            // example, an expired non-trial license whose VpnProvider is null yields null, so this
            // branch does not block. Trial licenses never match here, even if blocked.
            if(licenseType.LicenseMode != LicenseMode.Trial
                && (licenseType.IsBlocked || (!licenseType.IsActive && !licenseType.IsInGrace))
                && IsVpnProviderFreeModeEnabled(licenseType) == false)
            {
                _tracer.TraceInformation(
                    "Gui will be blocked, cause there is (expired/grace/blocked) license and free mode disabled.");
                return true;
            }

            // This is the same false-only rule as above. The helper can run twice per call, and
            // each run queries the promotable provider service and writes a trace.
            if(licenseType.IsFreeWithLicense && IsVpnProviderFreeModeEnabled(licenseType) == false)
            {
                _tracer.TraceInformation(
                    $"Gui will be blocked, cause license type is Free and license state is not {LicenseState.FreeLicense}.");
                return true;
            }

            _tracer.TraceInformation("Gui won't be blocked with a license page cause there are no " +
                "both: a (expired/grade/blocked) license and free mode disabled.");
            return false;
        }

        /// <summary>
        /// Check, whether gui should be blocked with tutorial.
        /// </summary>
        public bool NeedToBeBlockedWithTutorial(BaseLicenseType licenseType)
        {
            Guard.ArgumentIsNotNull(licenseType);

            // A Free-mode license without a base license gets the tutorial. Other Free licenses
            // fall through to the trial check and then to false.
            if(licenseType.LicenseMode == LicenseMode.Free && licenseType.IsFreeWithoutLicense)
            {
                // Free license without based license.
                _tracer.TraceInformation($"Gui will be blocked with a tutorial, cause license is {LicenseMode.Free}, " +
                    $"license type is Free and license state is {LicenseState.FreeLicense}.");
                return true;
            }

            // Every Trial-mode license is sent to the tutorial, whatever its active or activated
            // state.
            if(licenseType.LicenseMode == LicenseMode.Trial)
            {
                _tracer.TraceInformation($"Gui will be blocked with a tutorial, cause LicenseMode is {LicenseMode.Trial}.");
                return true;
            }

            _tracer.TraceInformation($"Gui won't be blocked with a tutorial, cause LicenseMode is not {LicenseMode.Trial}.");
            return false;
        }

        /// <summary>
        /// Analyze if view could be interrupted.
        /// </summary>
        public bool ViewCanBeInterrupted(Type viewType, BaseLicenseType licenseType, bool isManualInterruption)
        {
            Guard.ArgumentIsNotNull(viewType);
            Guard.ArgumentIsNotNull(licenseType);
            _tracer.TraceInformation(
                $"Start checking if view {viewType.Name} need to be interrupted. " +
                $"Is interruption available: {_isInterruptionAvailable}, Is manual interruption: {isManualInterruption}.");

            // When interruptions are stopped, only manual requests get past this point.
            if(!_isInterruptionAvailable && !isManualInterruption)
            {
                _tracer.TraceInformation(
                    $"The view {viewType.Name} won't be interrupted, cause interruption is unavailable and it's not manual interruption.");
                return false;
            }

            // An activation in progress protects every view, even from manual interruption.
            if(licenseType.IsActivationInProgressLicense)
            {
                _tracer.TraceInformation(
                    $"The view {viewType.Name} won't be interrupted, cause a license is in activation progress state.");
                return false;
            }

            // HashSet<Type> matches exact Type equality, so a subclass of a protected view counts
            // as unprotected and is interrupted here.
            if(!_cannotBeInterruptedViews.Contains(viewType))
            {
                _tracer.TraceInformation(
                    $"The view {viewType.Name} will be interrupted, cause the view is not contained in iterrupted set.");
                return true;
            }

            // For a protected view under Free mode, this returns true when the request is manual,
            // when IsFreeLicense is false, or when IsFreeWithLicense is true. Example: an
            // automatic request with IsFreeLicense true and IsFreeWithLicense false fails the
            // condition and reaches the final return, which gives false.
            if(licenseType.LicenseMode == LicenseMode.Free && (!(!isManualInterruption && licenseType.IsFreeLicense) || licenseType.IsFreeWithLicense))
            {
                _tracer.TraceInformation(
                    $"The view {viewType.Name} will be interrupted. The view is contained in iterrupted set, but there is an unavailable license.");
                return true;
            }

            _tracer.TraceInformation(
                $"The view {viewType.Name} {(isManualInterruption ? "can" : "cannot")} be interrupted.");
            // A protected view that none of the rules above could release is replaced only on a
            // manual request.
            return isManualInterruption;
        }

        /// <summary>
        /// Analyze if the main window region view could be interrupted.
        /// </summary>
        public bool MainWindowRegionViewCanBeInterrupted(BaseLicenseType licenseType, bool isManualInterruption)
        {
            Guard.ArgumentIsNotNull(licenseType);
            // FindRegion may return null; the null-conditional access below treats a missing
            // region the same as a region with no active view.
            var regionView = _regions.FindRegion("MainWindow");
            // With nothing shown in the main window, there is nothing to interrupt, so the answer
            // is false rather than true.
            if(regionView?.ActiveView == null)
            {
                return false;
            }
            // The runtime type of the hosted view object is what gets compared with the protected
            // set, not the type of the region's view wrapper.
            var viewType = regionView.ActiveView.View.GetType();
            return ViewCanBeInterrupted(viewType, licenseType, isManualInterruption);
        }

        /// <summary>
        /// Check whether the provider for this license type might be ever accepted
        /// </summary>
        private bool IsVpnProviderMayRequireAcceptance(BaseLicenseType licenseType)
        {
            var unavailableModeInfoVpnProvider = licenseType.UnavailableModeInfoVpnProvider;
            // A license with no unavailable-mode provider has no statement to accept, so the
            // statement check in NeedToBeBlockedWithStatement stops there.
            if(unavailableModeInfoVpnProvider is null)
            {
                _tracer.TraceInformation("Does not require acceptance, because vpnProvider is NULL.");
                return false;
            }

            // The statement is looked up per provider. The cast is valid because null was excluded
            // just above.
            var statement = _vpnStatementProviderWrapper.GetStatementForProvider((VpnProvider)unavailableModeInfoVpnProvider!);
            if(statement.IsAccepted())
            {
                _tracer.TraceInformation("Does not require acceptance, statement for unavailable mode info vpn provider " +
                        $"{unavailableModeInfoVpnProvider} is already accepted.");
                return false;
            }

            // Reaching this point means a provider is known and its statement is not yet accepted.
            return true;
        }

        /// <summary>
        /// Calculates if the vpn mode might be promoted for following licesnes:
        /// * free with license
        /// * not activated
        /// * not blocked
        /// The result null is returned if we cannot calculate or return if free mode is allowed (true).
        /// </summary>
        private bool? IsVpnProviderFreeModeEnabled(BaseLicenseType licenseType)
        {
            // Null means the result cannot be worked out. Both call sites compare with false, so
            // an unknown provider never leads to a license-page block.
            if(licenseType.VpnProvider == null)
            {
                _tracer.TraceInformation($"Can't calculate provider availability for license with type ({licenseType.GetType().Name}).");
                return null;
            }

            // The decision itself is delegated to the promotable provider service, which receives
            // the whole license and not just the provider.
            bool isFreeModeCanBePromoted = _promotableVpnProviderService.IsFreeModeCanBePromoted(licenseType);

            _tracer.TraceInformation(
                $"Is free mode can be promoted for a promotable provider {licenseType.VpnProvider.Value}: {isFreeModeCanBePromoted}");
            return isFreeModeCanBePromoted;
        }

        #endregion
    }
}
