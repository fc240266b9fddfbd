using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NorveVia.Platform.UI.Settings.Services.UnsavedSettings;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.IoC;
using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.UserControls
{
    /// <summary>
    /// Base of the settings pages whose edits are held by a commitable view model: the view model
    /// comes in the region context (see <see cref="CreateNavigationParameter"/>), and leaving the
    /// page with uncommitted changes applies, drops or asks about them, as the registered
    /// <see cref="ISettingsBehaviorsProvider"/> says.
    /// </summary>
    public class ConfirmationSettingsControl : UserControl, IConfirmNavigationRequest
    {
        private const string CommitableViewModelKey = "ConfirmationSettingsControl.CommitableViewModel";

        private ICommitableViewModel _commitableViewModel;

        /// <summary>
        /// Region context parameters that hand the page the view model holding its changes.
        /// </summary>
        public static Dictionary<string, object> CreateNavigationParameter(ICommitableViewModel commitableViewModel)
        {
            return new Dictionary<string, object> { { CommitableViewModelKey, commitableViewModel } };
        }

        public virtual bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        public virtual void OnNavigatedTo(NavigationContext navigationContext)
        {
            var parameters = navigationContext?.NavigationService?.Region?.Context as IDictionary<string, object>;
            if (parameters != null && parameters.TryGetValue(CommitableViewModelKey, out var viewModel))
                _commitableViewModel = viewModel as ICommitableViewModel;
        }

        public virtual void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        public virtual void ConfirmNavigationRequest(NavigationContext navigationContext, Action<bool> continuationCallback)
        {
            var viewModel = _commitableViewModel;
            if (viewModel == null || viewModel.SaveInProgress || !viewModel.HasUncommitedChanges)
            {
                continuationCallback(true);
                return;
            }

            switch (GetLeavePageAction())
            {
                case UnsavedSettingsAction.Confirm:
                    viewModel.Commit();
                    continuationCallback(true);
                    break;
                case UnsavedSettingsAction.Discard:
                    (viewModel as IDefferedChangesViewModel)?.Discard();
                    continuationCallback(true);
                    break;
                default:
                    var answer = MessageBox.Show(Window.GetWindow(this), "Save the changed settings?", string.Empty,
                        MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
                    if (answer == MessageBoxResult.Yes)
                        viewModel.Commit();
                    else if (answer == MessageBoxResult.No)
                        (viewModel as IDefferedChangesViewModel)?.Discard();
                    continuationCallback(answer != MessageBoxResult.Cancel);
                    break;
            }
        }

        private static UnsavedSettingsAction GetLeavePageAction()
        {
            var container = CoreEntryPoint.Container;
            var provider = container != null && container.IsTypeRegistered<ISettingsBehaviorsProvider>()
                ? container.Resolve<ISettingsBehaviorsProvider>()
                : null;
            return provider?.GetLeavePageWithUnsavedSettingsAction() ?? UnsavedSettingsAction.RequestUser;
        }
    }
}
