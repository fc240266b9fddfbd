/*
 * Wraps a component id and a navigation action for a settings list item; the action must not be
 * null and becomes the NavigateToSettings command.
 */
using System;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.Settings.ViewModel
{
    public sealed class ComponentViewModel : BaseViewModel
    {
        public ComponentViewModel(ComponentId componentId, Action navigateCommand)
        {
            navigateCommand.ArgumentIsNotNull(nameof(navigateCommand));

            ComponentId = componentId;
            NavigateToSettings = new DelegateCommand(navigateCommand);
        }

        public ComponentId ComponentId { get; }

        public DelegateCommand NavigateToSettings { get; }
    }
}
