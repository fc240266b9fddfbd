/*
 * Base view model for one entry in a list of potentially unwanted programs: it holds the entry's
 * id, name, ranked categories, icon and owner account, and turns user commands into calls on the
 * shared service. Uninstall/fix and ignore go through confirmation requests that carry the service
 * call as a callback, while cancel calls the service directly. Categories are sorted by rank, and
 * only a first slice is shown until the show-more command appends the rest. The icon and the owner
 * account are loaded asynchronously from the constructor, and property-change notifications
 * announce them when they arrive.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Media;
using System.Windows.Input;
using NorveVia.Kis.UI.PotentiallyUnwantedProgram.Services;
using NorveVia.Kis.UI.Services.User;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram;
using NorveVia.Kis.UI.Services.PotentiallyUnwantedProgram.Common;
using NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Common.Categories;
using NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Common.Confirmations;
using NorveVia.UI.Common.Drawing;
using NorveVia.UI.Core.Threading;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Kis.UI.PotentiallyUnwantedProgram.PupList.ViewModel.Common
{
    public abstract class PupsListItemViewModelBase : BaseViewModel
    {
        protected static readonly ComponentTracer Tracer = ComponentTracer.Get("Pups");

        private readonly AsyncReadOnlyField<UserAccountInfo> _ownerAccountAsync;
        private readonly IPupsServiceBase                    _pupsService;
        private readonly SafeApplicationIconRetrieverWithCache _safeApplicationIconRetriever;
        private readonly PupsCategoryInfo[]                  _categories;
        private readonly Func<PupsCategoryInfo, PupsCategoryViewModel> _categoryViewModelCreator;
        /// <summary>
        /// Number of ranked categories shown before show-more is used; fixed in the constructor.
        /// </summary>
        private readonly int                                 _limitVisibleCategoryCount;
        private          ImageSource                         _icon;
        private readonly DelegateCommand _showMoreCategoriesCommand;
        private readonly DelegateCommand _learnMoreNoPermitionsCommand;
        private bool _isOwnerAccountLoaded;

        public ConfirmationRequest<PupsConfirmation> UninstallOrFixRequest { get; } = new ConfirmationRequest<PupsConfirmation>();
        public ConfirmationRequest<PupsConfirmation> IgnoreRequest { get; } = new ConfirmationRequest<PupsConfirmation>();
        public InteractionRequest<PupsNoPermissionConfirmation> NoPermissionInfoRequest { get; } = new InteractionRequest<PupsNoPermissionConfirmation>();

        protected PupsListItemViewModelBase(
            IPupsServiceBase pupsService,
            AccountInfoRetriever accountInfoRetriever,
            SafeApplicationIconRetrieverWithCache safeApplicationIconRetriever,
            uint id,
            string name,
            string iconPath,
            string userSid,
            PupsCategoryInfo[] categories,
            Func<PupsCategoryInfo, PupsCategoryViewModel> categoryViewModelCreator)
        {
            Guard.ArgumentIsNotNull(pupsService);
            Guard.ArgumentIsNotNull(accountInfoRetriever);
            Guard.ArgumentIsNotNull(safeApplicationIconRetriever);
            Guard.ArgumentIsNotNull(categories);
            Guard.ArgumentIsNotNull(categoryViewModelCreator);
            // Rank reads _categories[0], so an empty array is asserted against here.
            Guard.Assert(categories.Length > 0, @"categories should be set");

            _pupsService              = pupsService;
            _safeApplicationIconRetriever = safeApplicationIconRetriever;
            Id                        = id;
            Name                      = name;

            // Sorting by descending rank puts the highest-ranked category first, which both Rank
            // and the visible slice rely on.
            _categories               = categories.OrderByDescending(c => c.Rank).ToArray();
            _categoryViewModelCreator = categoryViewModelCreator;
            // Up to three categories are all shown; with more, only two are. For example, 5
            // categories give 2 visible and NotVisibleCategoriesCount 3, while exactly 3 give 3
            // visible and CanShowMoreCategories false.
            _limitVisibleCategoryCount = _categories.Length > 3 ? 2 : 3;
            // Only the first slice gets view models here; AddAllCategories creates the rest.
            VisibleCategories = new ObservableCollection<PupsCategoryViewModel>(_categories.Take(_limitVisibleCategoryCount).Select(categoryViewModelCreator));

            UninstallOrFixCommand      = new DelegateCommand(UninstallOrFixWithConfirmation);
            CancelUninstallOrFixCommand = new DelegateCommand(CancelUninstallOrFix);
            IgnoreCommand              = new DelegateCommand(IgnoreWithConfirmation);

            // Enabled while some categories are still hidden; AddAllCategories makes the command
            // re-check this after appending.
            _showMoreCategoriesCommand = new DelegateCommand(AddAllCategories, () => CanShowMoreCategories);
            // Enabled only once the owner account has loaded as non-null, so while enabled the
            // dialog payload is built from a loaded account.
            _learnMoreNoPermitionsCommand = new DelegateCommand(() => NoPermissionInfoRequest.Raise(new PupsNoPermissionConfirmation(OwnerAccount)), () => IsOwnerAccountLoaded);

            // Both loads start here and finish later; until then Icon stays null and
            // IsOwnerAccountLoaded stays false.
            FillIconAcync(iconPath);
            _ownerAccountAsync = CreateOwnerAccountAsync(accountInfoRetriever, userSid);
        }

        public uint Id { get; private set; }

        public string Name { get; private set; }

        public ObservableCollection<PupsCategoryViewModel> VisibleCategories { get; private set; }

        public bool CanShowMoreCategories => VisibleCategories.Count < _categories.Length;

        public int NotVisibleCategoriesCount => _categories.Length - VisibleCategories.Count;

        public int CategoriesCount => _categories.Length;

        /// <summary>
        /// Highest category rank, because _categories is sorted in descending order.
        /// </summary>
        public uint Rank => _categories[0].Rank;

        public ImageSource Icon
        {
            get { return _icon; }
            // Raises the change on every assignment, even when the value is equal.
            private set
            {
                _icon = value;
                RaisePropertyChanged(nameof(Icon));
            }
        }

        public UserAccountInfo OwnerAccount => _ownerAccountAsync.Value;

        /// <summary>
        /// Null while OwnerAccount is null.
        /// </summary>
        public ImageSource OwnerAccountImage => OwnerAccount?.Icon.Image;

        public bool IsOwnerAccountLoaded
        {
            get
            {
                return _isOwnerAccountLoaded;
            }

            private set
            {
                if (value == _isOwnerAccountLoaded)
                {
                    return;
                }

                _isOwnerAccountLoaded = value;
                RaisePropertyChanged(nameof(IsOwnerAccountLoaded));
            }
        }

        public ICommand UninstallOrFixCommand { get; private set; }
        public ICommand CancelUninstallOrFixCommand { get; private set; }
        public ICommand IgnoreCommand { get; private set; }
        public ICommand ShowMoreCategoriesCommand => _showMoreCategoriesCommand;
        public ICommand LearnMoreNoPermitionsCommand => _learnMoreNoPermitionsCommand;

        /// <summary>
        /// Derived items can override this to build a different prompt payload; the base uses only
        /// Name.
        /// </summary>
        protected virtual PupsConfirmation CreatePupsConfirmation()
        {
            return new PupsConfirmation(Name);
        }

        private void UninstallOrFixWithConfirmation()
        {
            // The service call is handed to the request as a callback rather than run here, so
            // starting the uninstall or fix is left to how the request handles the confirmation.
            UninstallOrFixRequest.Raise(
                CreatePupsConfirmation(),
                () => _pupsService.StartUninstallOrFixAsync(Id));
        }

        private void CancelUninstallOrFix()
        {
            // Cancel goes straight to the service, with no prompt.
            _pupsService.CancelUninstallAsync(Id);
        }

        private void IgnoreWithConfirmation()
        {
            IgnoreRequest.Raise(
                CreatePupsConfirmation(),
                () => _pupsService.IgnoreAsync(Id));
        }

        private void AddAllCategories()
        {
            // Appends exactly the categories skipped in the constructor, so afterwards
            // VisibleCategories matches _categories in rank order.
            VisibleCategories.AddRange(_categories.Skip(_limitVisibleCategoryCount).Select(_categoryViewModelCreator));

            // These values are computed from the collection count, so they are raised by hand. The
            // command refresh turns show-more off once nothing is hidden.
            RaisePropertyChanged(nameof(CanShowMoreCategories));
            RaisePropertyChanged(nameof(NotVisibleCategoriesCount));
            _showMoreCategoriesCommand.RaiseCanExecuteChanged();
        }

        private AsyncReadOnlyField<UserAccountInfo> CreateOwnerAccountAsync(AccountInfoRetriever accountInfoRetriever, string userSid)
        {
            // A null, empty or whitespace SID falls back to the administrator account lookup; any
            // other SID looks up that user.
            return AsyncReadOnlyField<UserAccountInfo>.FromAsync(
                () => string.IsNullOrWhiteSpace(userSid)
                    ? accountInfoRetriever.GetAdminAccountInfoAsync()
                    : accountInfoRetriever.GetUserAccountInfoAsync(userSid),
                () =>
                {
                    // Runs when the lookup finishes. The dependent properties are announced, the
                    // loaded flag is set only for a non-null account, and the learn-more command
                    // re-checks whether it is enabled.
                    RaisePropertyChanged(nameof(OwnerAccount));
                    RaisePropertyChanged(nameof(OwnerAccountImage));
                    IsOwnerAccountLoaded = OwnerAccount != null;
                    _learnMoreNoPermitionsCommand.RaiseCanExecuteChanged();
                },
                null);
        }

        private void FillIconAcync(string iconPath)
        {
            // The lookup is given the default icon key scope, and the result is assigned through
            // ContinueOnUi so that the Icon change is raised on the UI thread.
            _safeApplicationIconRetriever
                .ExtractIconForApplicationAsync(iconPath, GetDefaultIconKeyScope())
                .ContinueOnUi(imageSource => Icon = imageSource);
        }

        protected virtual IconKeyScope GetDefaultIconKeyScope()
        {
            return DefaultIconKeyProvider.GetProductIconKey();
        }
    }
}
