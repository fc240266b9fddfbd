/*
 * Holds the page view models that the agreements wizard shows. PageViewModel stores the controller
 * and copies its tier name. AgreementPageViewModel adds agreement text that loads on demand and a
 * Back command whose enabled state each subclass chooses. The list pages work out all their
 * visibility flags once, in the constructor, from the controller and the injected services. Their
 * commands call back into the controller, which turns reading, accepting and going back into
 * wizard navigation.
 */
using System;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Services.Ksde;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel
{
    /// <summary>
    /// Shows one agreement for reading. It also records which BRINENO agreement type has been
    /// accepted.
    /// </summary>
    public sealed class AgreementForReadPageViewModel : AgreementPageViewModel
    {
        public NorveVia.Platform.NativeInterop.Eka.Bl.BrinenoAgreementType
            BrinenoAgreementType { get; }

        public AgreementForReadPageViewModel(
            NorveVia.Kis.UI.Agreements.Tfu.Services.ITfuController controller,
            NorveVia.UI.Core.Agreements.AgreementsManager agreementsManager,
            NorveVia.Platform.UI.Shell.Agreements.Services.BrinenoAgreementsManager brinenoAgreementsManager,
            NorveVia.UI.Core.Agreements.AgreementType type)
            : base(controller, agreementsManager, type)
        {
            Guard.ArgumentIsNotNull(brinenoAgreementsManager);
            // Passing null asks for the accepted BRINENO agreement type without a specific qualifier;
            // the result is fixed for the page's lifetime and is logged below.
            this.BrinenoAgreementType =
                brinenoAgreementsManager.GetAcceptedBrinenoAgreementType(null);
            this.Tracer.TraceInformation(
                $"BrinenoAgreementType: {this.BrinenoAgreementType}");
        }

        /// <summary>
        /// Going back is always enabled on this page.
        /// </summary>
        protected override bool CanBack() => true;
    }

    /// <summary>
    /// Base class for pages that show the text of a single agreement, picked by the AgreementType
    /// value the page factory injects.
    /// </summary>
    public abstract class AgreementPageViewModel : PageViewModel
    {
        private readonly Lazy<string> _agreementText;

        protected AgreementPageViewModel(
            NorveVia.Kis.UI.Agreements.Tfu.Services.ITfuController controller,
            NorveVia.UI.Core.Agreements.AgreementsManager agreementsManager,
            NorveVia.UI.Core.Agreements.AgreementType type)
            : base(controller)
        {
            Guard.ArgumentIsNotNull(controller);
            Guard.ArgumentIsNotNull(agreementsManager);
            this.AgreementType = type;
            this.Tracer.TraceInformation($"AgreementType: {this.AgreementType}");
            // The text is fetched only when AgreementText is first read and then cached, so a
            // failure in GetAgreementText shows up at that first read and not while the page is
            // being built.
            this._agreementText =
                new Lazy<string>(
                    () =>
                        agreementsManager.GetAgreementText(type));
            // CanBack is given as the command's can-execute predicate, so each subclass decides
            // whether Back is enabled.
            this.BackCommand =
                new DelegateCommand(() =>
                    {
                        this.Tracer.TraceInformation("Back");
                        controller.Back();
                    },
                this.CanBack);
        }

        public NorveVia.UI.Core.Agreements.AgreementType AgreementType { get; }

        public string AgreementText => this._agreementText.Value;

        public ICommand BackCommand { get; }

        protected abstract bool CanBack();
    }

    /// <summary>
    /// Lists the changed KSN and Marketing agreements with checkboxes, and accepts the ticked ones
    /// when the user continues.
    /// </summary>
    public sealed class AgreementsForAcceptPageViewModel : PageViewModel
    {
        public AgreementsForAcceptPageViewModel(
            NorveVia.Kis.UI.Agreements.Tfu.Services.ITfuController controller,
            KsdeBundleInfoProvider ksdeBundleInfoProvider)
            : base(controller)
        {
            Guard.ArgumentIsNotNull(controller);
            Guard.ArgumentIsNotNull(ksdeBundleInfoProvider);
            // The lambda reads the Should... and Is... properties only when it runs, so it sees
            // the values assigned further down and any checkbox changes the user made. For
            // example, with both agreements changed and only Marketing still ticked, it accepts
            // only Marketing and then calls Continue. Continue is called even if nothing was
            // accepted.
            this.ContinueCommand =
                new DelegateCommand(
                    () =>
                        {
                            if (this.ShouldAcceptKsnAgreement &&
                                this.IsKsnAgreementAccepted)
                                controller.AcceptAgreement(AgreementType.Ksn);
                            if (this.ShouldAcceptMarketingAgreement &&
                                this.IsMarketingAgreementAccepted)
                                controller
                                    .AcceptAgreement(AgreementType.Marketing);
                            controller.Continue();
                        });
            // Only agreements that the controller reports as changed are offered. An unchanged
            // agreement is never accepted here, whatever its checkbox says.
            this.ShouldAcceptKsnAgreement =
                controller.IsAgreementChanged(AgreementType.Ksn);
            this.ShouldAcceptMarketingAgreement =
                controller.IsAgreementChanged(AgreementType.Marketing);
            this.IsKsdeInstalledInBundle = ksdeBundleInfoProvider.IsKsdeInstalledInBundle();
            this.ShowKsnAgreementCommand =
                new DelegateCommand(
                    () => controller.ShowAgreementForRead(AgreementType.Ksn));
            this.ShowMarketingAgreementCommand =
                new DelegateCommand(
                    () => controller.ShowAgreementForRead(AgreementType.Marketing));
        }

        public bool ShouldAcceptKsnAgreement { get; }

        /// <summary>
        /// Starts ticked, so an untouched page accepts every changed agreement.
        /// </summary>
        public bool IsKsnAgreementAccepted { get; set; } = true;

        public bool IsKsdeInstalledInBundle { get; }

        public bool ShouldAcceptMarketingAgreement { get; }

        /// <summary>
        /// Starts ticked, like the KSN checkbox.
        /// </summary>
        public bool IsMarketingAgreementAccepted { get; set; } = true;

        public ICommand ShowKsnAgreementCommand { get; }

        public ICommand ShowMarketingAgreementCommand { get; }

        public ICommand ContinueCommand { get; }
    }

    /// <summary>
    /// Summarises the agreements to read after an update, with one link per agreement and
    /// disclaimers chosen from the update state.
    /// </summary>
    public sealed class AgreementsForReadPageViewModel : PageViewModel
    {
        public AgreementsForReadPageViewModel(
            NorveVia.Kis.UI.Agreements.Tfu.Services.ITfuController controller,
            NorveVia.Platform.NativeInterop.Eka.Bl.ProductUpdate.IProductUpdateFacade productUpdateFacade,
            NorveVia.UI.Core.Agreements.AgreementsManager agreementsManager,
            NorveVia.Platform.UI.Shell.Services.IActiveLicenseStateProvider activeLicenseStateProvider,
            NorveVia.Kis.UI.Services.ProductUrlProvider productUrlProvider,
            NorveVia.Kis.UI.Agreements.Tfu.Common.Services.ISilentUpdateService silentUpdateService)
            : base(controller)
        {
            Guard.ArgumentIsNotNull(controller);
            Guard.ArgumentIsNotNull(productUpdateFacade);
            Guard.ArgumentIsNotNull(agreementsManager);
            Guard.ArgumentIsNotNull(activeLicenseStateProvider);
            Guard.ArgumentIsNotNull(productUrlProvider);
            Guard.ArgumentIsNotNull(silentUpdateService);
            // Fetched once. Every link flag below tests membership in this same array.
            AgreementType[] agreementsForRead = controller.GetAgreementsForRead();
            this.ShouldShowTermsAndConditionsChangedDisclaimer =
                silentUpdateService.IsTermsAndConditionsChanged();
            // The EULA link appears if the EULA changed, even when it is not in the read list.
            this.ShouldShowEulaLink =
                controller.IsAgreementChanged(AgreementType.Eula) ||
                agreementsForRead.Contains(
                    AgreementType.Eula);
            // Shown only alongside the EULA link, and only when the product is updating from a
            // version below EulaChangedProductVersion.
            this.ShouldShowAgreementsNotChangedDisclaimer =
                this.ShouldShowEulaLink &&
                silentUpdateService.OldProductVersion <
                NorveVia.Platform.UI.Shell.Services.Constants.EulaChangedProductVersion;
            this.ShouldShowBrinenoLink =
                agreementsForRead.Contains(
                    AgreementType.Brineno);
            this.ShouldShowKsnLink =
                agreementsForRead.Contains(
                    AgreementType.Ksn);
            this.ShouldShowMarketingLink =
                agreementsForRead.Contains(
                    AgreementType.Marketing);
            this.ShouldShowAntiSpamLink =
                agreementsForRead.Contains(
                    AgreementType.Antispam);
            this.ShouldShowDpdpLink =
                agreementsForRead.Contains(
                    AgreementType.Dpdp);
            this.ShouldShowPrivacyPolicyLink =
                agreementsForRead.Contains(
                    AgreementType.PrivacyPolicy);
            this.IsAccountBased = activeLicenseStateProvider.IsAccountBased;
            // True if the manager reports changed agreements, or if Privacy Policy is the only
            // agreement to read. For example, the array {PrivacyPolicy} gives true on its own,
            // while {PrivacyPolicy, Ksn} depends only on the manager flag.
            this.HasChangedAgreements = agreementsManager.HasChangedTfuAgreements ||
                (this.ShouldShowPrivacyPolicyLink &&
                 agreementsForRead.Length == 1);
            // The description mentions changes only when the separate terms-and-conditions
            // disclaimer is not shown.
            this.ShouldMentionInDescriptionThatAgreementsChanged =
                this.HasChangedAgreements &&
                !this.ShouldShowTermsAndConditionsChangedDisclaimer;
            // Unlike AgreementPageViewModel's Back, this command has no can-execute predicate.
            this.BackCommand = new DelegateCommand(new Action(controller.Back));
            this.ShowEulaCommand =
                new DelegateCommand(
                    () => controller.ShowAgreementForRead(AgreementType.Eula));
            this.ShowBrinenoCommand =
                new DelegateCommand(
                    () => controller.ShowAgreementForRead(AgreementType.Brineno));
            this.ShowKsnCommand =
                new DelegateCommand(
                    () => controller.ShowAgreementForRead(AgreementType.Ksn));
            this.ShowMarketingCommand =
                new DelegateCommand(
                    () => controller.ShowAgreementForRead(AgreementType.Marketing));
            this.ShowAntiSpamAgreementCommand =
                new DelegateCommand(
                    () => controller.ShowAgreementForRead(AgreementType.Antispam));
            this.ShowDpdpAgreementCommand =
                new DelegateCommand(
                    () => controller.ShowAgreementForRead(AgreementType.Dpdp));
            // Privacy Policy is the one link that opens in the default web browser instead of a
            // wizard page.
            this.ShowPrivacyPolicyCommand =
                new NavigateExternalCommand(() => WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider.PrivacyPolicyLink()));
        }

        public bool IsAccountBased { get; }

        public bool HasChangedAgreements { get; }

        public bool ShouldShowTermsAndConditionsChangedDisclaimer { get; }

        public bool ShouldMentionInDescriptionThatAgreementsChanged { get; }

        public bool ShouldShowEulaLink { get; }

        public bool ShouldShowAgreementsNotChangedDisclaimer { get; }

        public bool ShouldShowBrinenoLink { get; }

        public bool ShouldShowKsnLink { get; }

        public bool ShouldShowMarketingLink { get; }

        public bool ShouldShowAntiSpamLink { get; }

        public bool ShouldShowDpdpLink { get; }

        public bool ShouldShowPrivacyPolicyLink { get; }

        public ICommand BackCommand { get; }

        public ICommand ShowEulaCommand { get; }

        public ICommand ShowBrinenoCommand { get; }

        public ICommand ShowKsnCommand { get; }

        public ICommand ShowMarketingCommand { get; }

        public ICommand ShowAntiSpamAgreementCommand { get; }

        public ICommand ShowDpdpAgreementCommand { get; }

        public ICommand ShowPrivacyPolicyCommand { get; }
    }

    /// <summary>
    /// Base for every wizard page. It passes "SilentUpgrade" to BaseViewModel, the same tracer
    /// category the wizard uses.
    /// </summary>
    public abstract class PageViewModel : BaseViewModel
    {
        protected PageViewModel(
            NorveVia.Kis.UI.Agreements.Tfu.Services.ITfuController controller)
            : base("SilentUpgrade")
        {
            Guard.ArgumentIsNotNull(controller);
            this.Controller = controller;
            // Copied once, so a page keeps the tier name that was current when it was created.
            this.TierName = this.Controller.TierName;
        }

        public string TierName { get; }

        protected NorveVia.Kis.UI.Agreements.Tfu.Services.ITfuController Controller { get; }
    }
}
