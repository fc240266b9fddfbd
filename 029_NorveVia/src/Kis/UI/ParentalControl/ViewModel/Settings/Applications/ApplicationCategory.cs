/*
 * Turns a native parental-control category into a tree node that holds its application items,
 * tracks whether the category is blocked, and maps its GUID to a known CategoryId. Changing State
 * saves the new restriction through the shared settings controller for the given user, notifies
 * bindings, and then tells each child item to refresh its own blocked state. Expansion follows an
 * explicit choice once one is made, and otherwise opens only categories that contain applications.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Settings.Applications
{
    public class ApplicationCategory : ApplicationTreeItem, IExpandable
    {
        private readonly string _userId;
        private readonly ApplicationSettingsController _applicationSettingsController;
        private ApplicationCategoryState _state;
        private bool? _isExpanded;
        public ApplicationCategory(
            Platform.NativeInterop.Eka.Cf.ParentalControl.Category category,
            ApplicationSettingsController applicationSettingsController,
            string userId)
        {
            Guard.ArgumentIsNotNull(category, null, nameof (category));
            Guard.ArgumentIsNotNull(applicationSettingsController, null, nameof (applicationSettingsController));
            Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty", nameof (userId));

            _userId = userId;
            _applicationSettingsController = applicationSettingsController;
            Guid = category.CategoryId;
            // The mapper field is initialized before this constructor body runs, so the lookup can
            // be used here.
            CategoryId = GetCategoryIdByGuid(category.CategoryId);
            // Only the initial state is read from the native category, and assigning _state
            // directly skips the commit and notifications that the State setter performs.
            _state = category.IsBlocked
                ? ApplicationCategoryState.Blocked
                : ApplicationCategoryState.Allowed;

            ParCtrlTrace.Tracer.TraceInformation(
                $"ApplicationUsage: ApplicationCategory created: Name = {Guid}, State = {State}");

            // Starts empty; ApplicationCategoryTreeModel adds the items after it builds the
            // category.
            Applications = new ObservableCollection<ApplicationItem>();
        }

        /// <summary>
        /// Values are compared with Guid.ToString(), which produces lowercase hyphenated text, so
        /// entries must be written in that same form to match.
        /// </summary>
        private readonly Dictionary<CategoryId, string> _categoryGuidMapper = new Dictionary<CategoryId, string>
        {
            {CategoryId.WebBrowsers, "00000000-0000-0000-0000-000000000016"},
            {CategoryId.Games, "00000000-0000-0000-0000-000000000042"},
            {CategoryId.DownloadManagers, "00000000-0000-0000-0000-000000000019"},
            {CategoryId.TorrentDownloadManagers, "00000000-0000-0000-0000-00000000004b"},
            {CategoryId.ImVoipGamingCenters, "00000000-0000-0000-0000-000000000063"},
            {CategoryId.MultimediaPlayers, "00000000-0000-0000-0000-00000000004f"},
            {CategoryId.MultimediaCdDvdTools, "00000000-0000-0000-0000-000000000059"},
        };

        public Guid Guid { get; private set; }
        public CategoryId CategoryId { get; private set; }
        public ObservableCollection<ApplicationItem> Applications { get; private set; }
        public ApplicationCategoryState State
        {
            get => _state;
            set
            {
                // Assigning the current value does nothing, so the same state is never committed
                // or traced twice.
                if (_state == value)
                {
                    return;
                }

                _state = value;

                ParCtrlTrace.Tracer.TraceInformation(
                    $"ApplicationUsage: ApplicationCategory changed: Name = {Guid}, State = {State}");

                // The controller gets this category and a blocked flag derived from the new value;
                // children are notified last so their IsBlocked and ItemState already see the new
                // category state.
                _applicationSettingsController.CommitCategoryRestriction(
                    this,
                    _state == ApplicationCategoryState.Blocked,
                    _userId);
                RaisePropertyChanged(nameof (State));

                foreach (var application in Applications)
                {
                    application.OnCategoryStateChanged();
                }
            }
        }

        public bool IsExpanded
        {
            // A null backing value means expansion was never set, so each read recomputes it: a
            // category with two applications reads as expanded, an empty one as collapsed.
            get => _isExpanded ?? ShouldExpand();
            set
            {
                _isExpanded = value;
                RaisePropertyChanged(nameof (IsExpanded));
            }
        }

        protected bool ShouldExpand()
        {
            return Applications.Count > 0;
        }

        private CategoryId GetCategoryIdByGuid(Guid categoryGuid)
        {
            // Finds the key whose value equals the GUID text; a GUID that is not in the mapper
            // falls back to CategoryId.WebBrowsers.
            return _categoryGuidMapper.ContainsValue(categoryGuid.ToString())
                       ? _categoryGuidMapper.First(category => category.Value == categoryGuid.ToString()).Key
                       : CategoryId.WebBrowsers;
        }
    }
}
