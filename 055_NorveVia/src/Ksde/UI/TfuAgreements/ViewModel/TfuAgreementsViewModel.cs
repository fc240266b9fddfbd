/*
 * A wizard that walks the user through changed agreements and saves the accepted ones when the
 * window closes on its success page. The constructor builds a list of lazily created pages from
 * the changed agreements and always ends it with the success page. Continue and Rollback move an
 * index through that list, and pages record acceptances through the controller interface this
 * class implements. Closing the window on any page but the last is handed to that page, and only
 * on the success page is the accepted set passed to SilentUpdateService.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NorveVia.Ksde.UI.EULA;
using NorveVia.Ksde.UI.EULA.ViewModel;
using NorveVia.Ksde.UI.TfuAgreements.Service;
using NorveVia.UI.Core.Agreements;
using NorveVia.UI.Core.Agreements.TfuWizard;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.TfuAgreements.ViewModel
{
    public sealed class TfuAgreementsViewModel : EulaBlockingWindowViewModelBase, ITfuWizardController
    {
        private int _currentPageIndex;
        private TfuAgreementViewModelBase _currentPage;
        /// <summary>
        /// Filled by AcceptAgreement from the pages and trimmed by Rollback; it is only written to
        /// the service when the window closes on the success page.
        /// </summary>
        private readonly HashSet<AgreementType> _acceptedAgreements = new HashSet<AgreementType>();
        private readonly SilentUpdateService _tfuService;
        private readonly AgreementType[] _agreements;
        /// <summary>
        /// Lazy entries mean each page is built on first visit and the same instance is reused
        /// after Rollback, so a page keeps its state when revisited.
        /// </summary>
        private readonly List<Lazy<TfuAgreementViewModelBase>> _pageSequence =
            new List<Lazy<TfuAgreementViewModelBase>>();

        public TfuAgreementsViewModel(TfuPagesFactory pageFactory, SilentUpdateService tfuService)
        {
            Guard.ArgumentIsNotNull(pageFactory);
            _tfuService = Guard.EnsureArgumentIsNotNull(tfuService);
            _agreements = tfuService.GetChangedAgreements();

            Tracer.TraceInformation($"Changed agreements: {string.Join(", ", _agreements)}");

            if (_agreements.Length != 0)
            {
                var agreementsToAccept = GetAgreementsToAccept();
                Tracer.TraceInformation($"Changed to accept: {String.Join(", ", agreementsToAccept)}");
                // With agreement texts shown, each agreement gets its own page in the ordered
                // sequence; otherwise they share one combined page.
                if (tfuService.ShouldShowAgreementsText)
                {
                    _pageSequence.AddRange(
                        agreementsToAccept.Select(
                            agreementType => pageFactory.CreateAgreementPageFactory(agreementType, this)));
                }
                else if (agreementsToAccept.Any())
                {
                    Guard.Assert(
                        agreementsToAccept.All(agreement => agreement.In(
                            AgreementType.Ksn,
                            AgreementType.Marketing,
                            AgreementType.MyDaldario,
                            AgreementType.PureVpnStatement)),
                        "Changed agreements can be only Ksn, Marketing, MyDaldario, Pure Vpn Statement");

                    // PureVpnStatement still gets its own page after the combined page, which
                    // shows only Ksn and Marketing.
                    _pageSequence.Add(pageFactory.CreateAgreementPageFactory<TfuAdditionalAgreementsPageViewModel>(this));

                    if (agreementsToAccept.Contains(AgreementType.PureVpnStatement))
                    {
                        _pageSequence.Add(pageFactory.CreateAgreementPageFactory(AgreementType.PureVpnStatement, this));
                    }
                }
            }

            // Added in every case, so the list is never empty and index 0 is valid; with no
            // changed agreements the success page is the only page.
            _pageSequence.Add(pageFactory.CreateAgreementPageFactory<TfuSucceededPageViewModel>(this));

            CurrentPage = _pageSequence[0].Value;
        }

        public TfuAgreementViewModelBase CurrentPage
        {
            get => _currentPage;
            private set
            {
                Guard.IsNotNull(value, "Page is null");
                Tracer.TraceInformation($"Change page to {value}");
                _currentPage = value;
                RaisePropertyChanged(nameof(CurrentPage));
            }
        }

        public bool CloseFlag { get; private set; }

        public bool IsAgreementChanged(AgreementType agreement) => _agreements.Contains(agreement);

        public void AcceptAgreement(AgreementType agreementType) => _acceptedAgreements.Add(agreementType);

        public bool IsFirstPage => _currentPageIndex == 0;

        public void Continue()
        {
            // Only the success page sets CloseFlag; on any other page the index steps forward, and
            // since the success page is last it stays within the list.
            if (CurrentPage is TfuSucceededPageViewModel)
            {
                Tracer.TraceInformation("Wizard is done");
                CloseFlag = true;
                RaisePropertyChanged(nameof(CloseFlag));
            }
            else
            {
                CurrentPage = _pageSequence[++_currentPageIndex].Value;
            }
        }

        public void Rollback()
        {
            Guard.Assert(_currentPageIndex > 0, "Already first page");
            // Clears the acceptance both for the page being left and for the page returned to, so
            // either must be accepted again; pages that are not TfuAgreementViewModel leave the
            // set unchanged.
            ResetCurrentAgreement();
            CurrentPage = _pageSequence[--_currentPageIndex].Value;
            ResetCurrentAgreement();
        }

        public void ContinueToSuccessPage()
        {
            // Ends because the success page is always last; pages skipped this way record no
            // acceptance.
            while (!(CurrentPage is TfuSucceededPageViewModel))
            {
                Continue();
            }
        }

        public override void SetParameters(EulaViewModelParameters parameter)
        {
            base.SetParameters(parameter);

            if (parameter.NavigateOnLastPage)
            {
                ContinueToSuccessPage();
            }
        }

        protected override void OnWindowClosing(CancelEventArgs args)
        {
            Tracer.TraceInformation($"Close wizard from {CurrentPage}");

            // On the success page the accepted set is saved before the base class handles the
            // close; elsewhere the page decides, and by default it cancels and advances.
            if (CurrentPage is TfuSucceededPageViewModel)
            {
                _tfuService.SetAccepted(_acceptedAgreements);
                base.OnWindowClosing(args);
            }
            else
            {
                CurrentPage.OnWizardClosing(args);
            }
        }

        private AgreementType[] GetAgreementsToAccept()
        {
            var agreementsToAccept = _tfuService.GetAgreementsToAccept(_agreements);
            // OrderBy is stable, so example: Marketing, PrivacyPolicy, Eula, Ksn gets keys 2, 1,
            // 0, 2 and becomes Eula, PrivacyPolicy, Marketing, Ksn.
            return OrderAgreementsPosition(agreementsToAccept);
        }

        /// <summary>
        /// Обеспечиваем то, что:
        /// 1. первым будет показываться лицензионное соглашение.
        /// 2. вторым - <see cref="AgreementType.PrivacyPolicy"/>.
        /// В остальном порядок игнорируется.
        /// </summary>
        private static AgreementType[] OrderAgreementsPosition(AgreementType[] agreements) =>
            agreements.OrderBy(x => x switch
            {
                AgreementType.Eula => 0,
                AgreementType.PrivacyPolicy => 1,
                _ => 2,
            }).ToArray();

        private void ResetCurrentAgreement()
        {
            if (CurrentPage is TfuAgreementViewModel agreementPage)
            {
                Tracer.TraceInformation($"{agreementPage.AgreementType} should accept again");
                _acceptedAgreements.Remove(agreementPage.AgreementType);
            }
        }
    }
}
