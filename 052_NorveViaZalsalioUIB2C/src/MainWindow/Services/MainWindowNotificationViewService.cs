/*
 * Extends the base notification service with four more main-window dialogs: document selector,
 * what's new, mobile store and premium congratulation. Each dialog has its own InteractionRequest,
 * which Initialize binds to its view, and a factory that yields a fresh interaction object or view
 * model on every Raise call. The public Raise methods build that object, attach any onClosed
 * callback to its Decided event, check a precondition where one exists, and pass the object to a
 * private helper that raises the request. Every other factory is handed to the base class.
 */
using NorveVia.Zalsalio.UI.B2C.Database.View.Documents.DocumentSelector;
using NorveVia.Zalsalio.UI.B2C.Database.ViewModel.Documents.DocumentSelector;
using NorveVia.Zalsalio.UI.B2C.License.View;
using NorveVia.Zalsalio.UI.B2C.License.ViewModel;
using NorveVia.Zalsalio.UI.License.ViewModel;
using NorveVia.Zalsalio.UI.MainWindow.View;
using NorveVia.Zalsalio.UI.MainWindow.Services;
using NorveVia.Zalsalio.UI.MainWindow.ViewModel;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using System;
using NorveVia.Zalsalio.UI.Achievements.Services;
using NorveVia.Zalsalio.UI.Agreements.ViewModel;
using NorveVia.Zalsalio.UI.Database.ViewModel;
using NorveVia.Zalsalio.UI.Database.ViewModel.Documents;
using NorveVia.Zalsalio.UI.Database.ViewModel.PasswordSecurity;
using NorveVia.Zalsalio.UI.MigrateDatabase.ViewModel;
using NorveVia.Zalsalio.UI.Ucp.ViewModel;
using NorveVia.Zalsalio.UI.Wizards.FirstRun.ViewModel;
using NorveVia.Zalsalio.UI.WhatsNewWindow.View;
using NorveVia.Zalsalio.UI.WhatsNewWindow.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Notifications;

namespace NorveVia.Zalsalio.UI.B2C.MainWindow.Services
{
    public sealed class MainWindowNotificationViewService : MainWindowNotificationViewServiceBase
    {
        /// <summary>
        /// There is one request for each dialog added here; Initialize attaches each request to its
        /// view, and the private Requested helpers raise it.
        /// </summary>
        private readonly InteractionRequest<MobileStoreInteractionObject> MobileStoreRequest = new InteractionRequest<MobileStoreInteractionObject>();
        private readonly InteractionRequest<DocumentSelectorInteractionObject> DocumentSelectorRequest = new InteractionRequest<DocumentSelectorInteractionObject>();
        private readonly InteractionRequest<WhatsNewInteractionObject> WhatsNewRequest = new InteractionRequest<WhatsNewInteractionObject>();
        private readonly InteractionRequest<PremiumCongratulationInteractionObject> PremiumCongratulationRequest = new InteractionRequest<PremiumCongratulationInteractionObject>();

        /// <summary>
        /// These are factories rather than instances, so each Raise call works on a new object, and
        /// callbacks added to one call's Decided event do not carry over to the next.
        /// </summary>
        private readonly Func<MobileStoreInteractionObject> _mobileStoreInteractionObject;
        private readonly Func<DocumentSelectorViewModel> _documentSelectorViewModel;
        private readonly Func<WhatsNewViewModel> _whatsNewViewModel;
        private readonly Func<PremiumCongratulationInteractionObject> _premiumCongratulationInteractionObject;

        /// <summary>
        /// All factories go to the base constructor except the four for this class's dialogs, which
        /// are kept in the fields above.
        /// </summary>
        public MainWindowNotificationViewService(
            IUiStatisticsSender uiStatisticsSender,
            Func<IAchievementCompletionObserver> achievementCompletionObserverFactory,
            Func<LicenseInfoViewModel> licenseInfoViewModel,
            Func<MigrateDatabaseViewModel> migrateDatabaseViewModel,
            Func<MigrateDatabaseWizardViewModel> migrateDatabaseWizardViewModel,
            Func<VaultLimitInteractionObject> vaultLimitInteractionObject,
            Func<MobileStoreInteractionObject> mobileStoreInteractionObject,
            Func<NorveVia.Zalsalio.UI.Wizards.Agreements.ViewModel.AcceptMarketingInteractionObject> acceptMarketingInteractionObject,
            Func<NorveVia.Zalsalio.UI.Wizards.Agreements.ViewModel.AcceptEulaInteractionObject> acceptEulaInteractionObject,
            Func<NorveVia.Zalsalio.UI.Wizards.Agreements.ViewModel.AcceptDpdpInteractionObject> acceptDpdpInteractionObject,
            Func<NorveVia.Zalsalio.UI.Wizards.Agreements.ViewModel.AcceptWebPortalInteractionObject> acceptWebPortalInteractionObject,
            Func<AcceptWebPortalAgreementInteractionObject> acceptWebPortalAgreementInteractionObject,
            Func<NoSupportedEntitiesInteractionObject> noSupportedEntitiesInteractionObject,
            Func<PremiumCongratulationInteractionObject> premiumCongratulationInteractionObject,
            Func<SelectActiveRecordsInteractionObject> selectActiveRecordsInteractionObject,
            Func<SynchronizationInteractionObject> synchronizationInteractionObject,
            Func<DatabaseItemEditorInteractionObject> databaseItemEditorInteractionObject,
            Func<MoveItemSelectionInteractionObject> moveItemSelectionInteractionObject,
            Func<MoveItemToGroupSelectionInteractionObject> moveItemToGroupSelectionInteractionObject,
            Func<SynchronizationOfflinePromoParams, SynchronizationOfflinePromoInteractionObject> synchronizationOfflinePromoInteractionObject,
            Func<DeleteDocumentSourceParams, DeleteDocumentSourceInteractionObject> deleteDocumentSourceInteractionObject,
            Func<ActivationByCoreLicenseInteractionObject> activationByCoreLicenseInteractionObject,
            Func<ActivationErrorParams, ActivationErrorInteractionObject> activationErrorInteractionObject,
            Func<PasswordSecurityDialogParams, PasswordSecurityDialogInteractionObject> passwordSecurityDialogInteractionObject,
            Func<DocumentCategorySelectorParams, DocumentCategorySelectorInteractionObject> documentCategorySelectorInteractionObject,
            Func<WhatsNewViewModel> whatsNewViewModel,
            Func<DocumentSelectorViewModel> documentSelectorViewModel,
            Func<DatabaseItemParams, DatabaseItemInteractionObject> databaseItemInteractionObject,
            Func<UnsavedChangesParams, UnsavedChangesInteractionObject> unsavedChangesInteractionObject,
            Func<DatabaseItemMergeParams, DatabaseItemMergeInteractionObject> databaseItemMergeInteractionObject,
            Func<PremiumFeatureDisclaimerInteractionObject> premiumFeatureDisclaimerInteractionObject,
            Func<DialogOverlayViewModel> dialogOverlayInteractionObject,
            Func<DocumentErrorParams, DocumentErrorInteractionObjectBase> documentErrorInteractionObject)
            : base(uiStatisticsSender,
                   achievementCompletionObserverFactory,
                   licenseInfoViewModel,
                   migrateDatabaseViewModel,
                   migrateDatabaseWizardViewModel,
                   vaultLimitInteractionObject,
                   acceptMarketingInteractionObject,
                   acceptEulaInteractionObject,
                   acceptDpdpInteractionObject,
                   acceptWebPortalInteractionObject,
                   acceptWebPortalAgreementInteractionObject,
                   noSupportedEntitiesInteractionObject,
                   selectActiveRecordsInteractionObject,
                   synchronizationInteractionObject,
                   databaseItemEditorInteractionObject,
                   moveItemSelectionInteractionObject,
                   moveItemToGroupSelectionInteractionObject,
                   synchronizationOfflinePromoInteractionObject,
                   deleteDocumentSourceInteractionObject,
                   activationByCoreLicenseInteractionObject,
                   activationErrorInteractionObject,
                   passwordSecurityDialogInteractionObject,
                   documentCategorySelectorInteractionObject,
                   databaseItemInteractionObject,
                   unsavedChangesInteractionObject,
                   databaseItemMergeInteractionObject,
                   premiumFeatureDisclaimerInteractionObject,
                   dialogOverlayInteractionObject,
                   documentErrorInteractionObject)
        {
            // These four are checked here because the base constructor never receives them.
            _documentSelectorViewModel = Guard.EnsureArgumentIsNotNull(documentSelectorViewModel, nameof(documentSelectorViewModel));
            _whatsNewViewModel = Guard.EnsureArgumentIsNotNull(whatsNewViewModel, nameof(whatsNewViewModel));
            _mobileStoreInteractionObject = Guard.EnsureArgumentIsNotNull(mobileStoreInteractionObject, nameof(mobileStoreInteractionObject));
            _premiumCongratulationInteractionObject = Guard.EnsureArgumentIsNotNull(premiumCongratulationInteractionObject, nameof(premiumCongratulationInteractionObject));
        }

        public override void Initialize(MainWindowContainer mainWindow)
        {
            // The base triggers are created first, and the four below are added to the same main
            // window.
            base.Initialize(mainWindow);

            // Each trigger links a view type to its request; the two calls without a mode use
            // CreateTrigger's default, while mobile store and premium congratulation use the full
            // overlay.
            CreateTrigger<DocumentSelectorView>(mainWindow, DocumentSelectorRequest);
            CreateTrigger<WhatsNew>(mainWindow, WhatsNewRequest);
            CreateTrigger<MobileStoreView>(mainWindow, MobileStoreRequest, NotificationDisplayMode.FullOverlay);
            CreateTrigger<PremiumCongratulationView>(mainWindow, PremiumCongratulationRequest, NotificationDisplayMode.FullOverlay);
        }

        /// <summary>
        /// Gets a new interaction object, subscribes onClosed to Decided when it is given, and
        /// shows the dialog through PremiumCongratulationRequested; a null onClosed just means no
        /// callback.
        /// </summary>
        public override void RaisePremiumCongratulationRequest(Action onClosed = null)
        {
            var interactionObject = _premiumCongratulationInteractionObject();

            if (onClosed != null)
            {
                interactionObject.Decided += onClosed;
            }

            PremiumCongratulationRequested(interactionObject);
        }

        /// <summary>
        /// Follows the same flow as the premium request but does not close any other dialog first.
        /// </summary>
        public override void RaiseMobileStoreViewRequest(Action onClosed = null)
        {
            var interactionObject = _mobileStoreInteractionObject();

            if (onClosed != null)
            {
                interactionObject.Decided += onClosed;
            }

            MobileStoreRequested(interactionObject);
        }

        /// <summary>
        /// Unlike the other requests, this one creates the view model and initializes it with the
        /// mode before any interaction object exists.
        /// </summary>
        public override void RaiseWhatsNewRequest(WhatsNewMode mode, Action onShowing = null, Action onClosed = null)
        {
            var viewModel = _whatsNewViewModel();

            // If Initialize returns false, the method ends here: nothing is shown, and neither
            // onShowing nor onClosed is ever invoked.
            if (!viewModel.Initialize(mode))
            {
                return;
            }

            // The interaction object is built directly around the initialized view model rather
            // than taken from a factory.
            var interactionObject = new WhatsNewInteractionObject(viewModel);

            if (onClosed != null)
            {
                interactionObject.Decided += onClosed;
            }

            // onShowing runs before the request is raised, so a caller can react just before the
            // dialog appears, whereas onClosed waits for Decided.
            onShowing?.Invoke();

            WhatsNewRequested(interactionObject);
        }

        /// <summary>
        /// Takes no callbacks; the dialog is raised only when its view model reports an active
        /// search or TryScanDocuments returns true.
        /// </summary>
        public override void RaiseDocumentSelectorRequest()
        {
            var viewModel = _documentSelectorViewModel();
            // The interaction object is built before the check, so it is discarded when neither
            // condition holds.
            var interactionObject = new DocumentSelectorInteractionObject(viewModel);

            // The || short-circuits: while IsDocumentSearchActive is true, TryScanDocuments is not
            // called and the selector is raised for the existing search; otherwise the selector
            // opens only if TryScanDocuments returns true.
            if (viewModel.IsDocumentSearchActive || viewModel.TryScanDocuments())
            {
                DocumentSelectorRequested(interactionObject);
            }
        }

        private void PremiumCongratulationRequested(PremiumCongratulationInteractionObject interactionObject)
        {
            // Closes the base class's activation error request before raising, so that dialog is
            // not left open beside the premium congratulation.
            ActivationErrorRequest.Close();
            PremiumCongratulationRequest.Raise(interactionObject);
        }

        private void MobileStoreRequested(MobileStoreInteractionObject interactionObject)
        {
            // MobileStoreRequested, DocumentSelectorRequested and WhatsNewRequested only raise
            // their request; the premium helper is the only one that does extra work.
            MobileStoreRequest.Raise(interactionObject);
        }


        private void DocumentSelectorRequested(DocumentSelectorInteractionObject interactionObject)
        {
            DocumentSelectorRequest.Raise(interactionObject);
        }

        private void WhatsNewRequested(WhatsNewInteractionObject interactionObject)
        {
            WhatsNewRequest.Raise(interactionObject);
        }
    }
}
