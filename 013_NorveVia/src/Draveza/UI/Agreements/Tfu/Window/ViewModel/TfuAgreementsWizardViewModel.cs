/*
 * Runs the agreements wizard window. It keeps a single current page view model and hands every
 * navigation and agreement decision to a WindowTfuStateLogic that is built around this object as
 * its observer. The On... methods each ask TfuPagesFactory for a page, passing this object as the
 * page's controller, and show it through CurrentPage. Pages call back into Continue, Back,
 * AcceptAgreement and the read methods, and each of these forwards to the state logic. The
 * constructor ends with Continue, so the state logic gets its first step while the wizard is still
 * being built, and OnFinished raises Finished to the wizard's owner.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Agreements.Tfu.Services;
using NorveVia.Kis.UI.Agreements.Tfu.Window.Services;
using NorveVia.Kis.UI.Common;
using NorveVia.Kis.UI.Visuals.Interfaces;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Agreements.Tfu.Window.ViewModel
{
    /// <summary>
    /// The wizard is both the target of the state logic's page choices (the observer interfaces)
    /// and the controller that pages drive (the controller interfaces).
    /// </summary>
    public sealed class TfuAgreementsWizardViewModel : BaseViewModel,
        ITfuWizardController,
        ITfuController,
        IWindowTfuStateObserver,
        NorveVia.Kis.UI.Agreements.Tfu.Common.Services.ITfuStateObserver
    {
        /// <summary>
        /// Stays null until the first navigation, because the CurrentPage setter is its only writer
        /// and that setter rejects null.
        /// </summary>
        private BaseViewModel _currentPage;
        private readonly WindowTfuStateLogic _tfuStateLogic;
        private readonly TfuPagesFactory _pageFactory;
        private readonly IProductNameProvider _productNameProvider;

        public event Action? Finished;

        public TfuAgreementsWizardViewModel(
            Func<
                IWindowTfuStateObserver,
                WindowTfuStateLogic> tfuStateLogic,
            TfuPagesFactory pageFactory,
            IProductNameProvider productNameProvider,
            NorveVia.Kis.UI.Agreements.Tfu.Common.Services.ISilentUpdateService silentUpdateService)
        {
            Guard.ArgumentIsNotNull(pageFactory);
            Guard.ArgumentIsNotNull(tfuStateLogic);
            Guard.ArgumentIsNotNull(productNameProvider);
            Guard.ArgumentIsNotNull(silentUpdateService);
            // The factory gets this object before the other fields are set, so the state logic
            // must not navigate while it is being built, or _pageFactory would still be null.
            this._tfuStateLogic = tfuStateLogic(this);
            this._pageFactory = pageFactory;
            this._productNameProvider = productNameProvider;
            this.TierName =
                this._productNameProvider.GetProductName();
            // Read once at construction, so later changes in the update service do not reach this
            // flag.
            this.IsTfuFromBB = silentUpdateService.IsUpdatedFromBB;
            // Closing goes through the state logic's Finish and not straight to OnFinished, so the
            // logic decides what closing means.
            this.CloseCommand =
                new DelegateCommand(
                    new Action(this.Finish));
            TfuAgreementsWizardViewModel.Trace.TraceInformation(
                $"Current tier name: {this.TierName}");
            // Later pages read the new name through the controller. A page that is already shown
            // keeps the name it copied when it was created.
            this._productNameProvider.ProductNameChanged +=
                new EventHandler(this.OnProductNameChanged);
            // Runs last because pages that navigation creates copy TierName from this controller
            // in PageViewModel's constructor, so TierName must already be set.
            this.Continue();
        }

        public BaseViewModel CurrentPage
        {
            get => this._currentPage;
            private set
            {
                // A null page stops here, before it is logged or stored.
                Guard.IsNotNull(value, "Page is null");
                TfuAgreementsWizardViewModel.Trace.TraceInformation(
                    $"Change page to {value}");
                this._currentPage = value;
                this.RaisePropertyChanged(nameof (CurrentPage));
            }
        }

        /// <summary>
        /// Closing is allowed only once the state logic has no agreements left that need
        /// acceptance.
        /// </summary>
        public bool CanClose => !this._tfuStateLogic.HasAgreementsForAccept;

        public ICommand CloseCommand { get; }

        public bool IsTfuFromBB { get; }

        public string TierName { get; private set; }

        public bool ShouldShowAgreementsInSeparatedPages =>
            this._tfuStateLogic.ShouldShowAgreementsInSeparatedStates;

        public bool IsAgreementChanged(AgreementType agreement) =>
            this._tfuStateLogic.IsAgreementChanged(agreement);

        public void AcceptAgreement(AgreementType agreementType) =>
            this._tfuStateLogic.AcceptAgreement(agreementType);

        public void Finish() => this._tfuStateLogic.Finish();

        public void Continue() => this._tfuStateLogic.Continue();

        public bool CanBack() => this._tfuStateLogic.CanBack();

        public void Back() => this._tfuStateLogic.Back();

        public AgreementType[] GetAgreementsForRead() =>
            this._tfuStateLogic.GetAgreementsForRead();

        public void ShowAgreementForRead(AgreementType agreementType) =>
            this._tfuStateLogic.ShowAgreementForRead(agreementType);

        public void ShowAgreementsForRead() =>
            this._tfuStateLogic.ShowAgreementsForRead();

        private void OnProductNameChanged(object sender, EventArgs e)
        {
            this.TierName = this._productNameProvider.GetProductName();
            TfuAgreementsWizardViewModel.Trace.TraceInformation(
                $"Tier name changed. Current tier name: {this.TierName}");
        }

        public bool IsAgreementAccepted(AgreementType agreementType) =>
            this._tfuStateLogic.IsAgreementAccepted(agreementType);

        public void OnWelcome() =>
            this.Navigate(
                this._pageFactory.CreateWhatsNewPage(this));

        public void OnAgreementsForRead() =>
            this.Navigate(
                this._pageFactory.CreateAgreementsForReadPage(this));

        public void OnAgreementForRead(AgreementType agreementType) =>
            this.Navigate(
                this._pageFactory.CreateAgreementForReadPage(agreementType,
                    this));

        public void OnAgreementForAccept(AgreementType agreementType) =>
            this.Navigate(
                this._pageFactory.CreateAgreementForAcceptPage(agreementType,
                    this));

        public void OnAgreementForAcceptOnly(AgreementType agreementType) =>
            this.Navigate(
                this._pageFactory.CreateAgreementForAcceptOnlyPage(agreementType,
                    this));

        public void OnAgreementsForAccept() =>
            this.Navigate(
                this._pageFactory.CreateAgreementsForAcceptPage(
                    this));

        public void OnAgreementDeclineConfirmation(AgreementType agreementType) =>
            this.Navigate(
                this._pageFactory.CreateAgreementDeclineConfirmationPage(
                    agreementType, this));

        public void OnAgreementsForAcceptCheckBox(AgreementType agreementType) =>
            this.Navigate(
                this._pageFactory.CreateCreateAgreementsForAcceptCheckBoxPage(
                    agreementType, this));

        /// <summary>
        /// The delegate is copied to a local first, so an unsubscribe between the null check and
        /// the call cannot make the call fail on null.
        /// </summary>
        public void OnFinished()
        {
            Action finished = this.Finished;
            if (finished == null)
                return;
            finished();
        }

        private void Navigate(BaseViewModel pageViewModel) =>
            this.CurrentPage = pageViewModel;

        /// <summary>
        /// Uses the same "SilentUpgrade" category that PageViewModel passes to its base, so wizard
        /// and page traces share one log category.
        /// </summary>
        private static readonly ComponentTracer Trace =
            ComponentTracer.Get("SilentUpgrade");
    }
}
