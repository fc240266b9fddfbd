/*
 * Answers a registry-browse interaction request by opening the launcher's registry item dialog and
 * storing the picked item on the request's RegistryItemObject. The title is localized once at
 * construction from the "common" resources and can be overwritten afterwards. Invoke checks the
 * arguments, fetches the launcher from the service locator and calls Handle after the launcher
 * returns.
 */
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;
using System.Windows;

namespace NorveVia.UI.Platform.Services.Interactivity
{
    public sealed class BrowseRegistryAction : TriggerAction<FrameworkElement>
    {
        private const string ChooseRegistry = "ChooseRegistry";

        public BrowseRegistryAction()
        {
            Title = LocalizedResourcesProvider.GetResourceString(ChooseRegistry, "common");
            HelpTopic = "Unknown";
        }

        public string Title { get; set; }

        public string HelpTopic { get; set; }

        protected override void Invoke(object parameter)
        {
            Guard.ArgumentIsNotNull(parameter);
            // Each type check comes before its cast, so a mismatched argument fails in the guard
            // rather than in the cast.
            Guard.ArgumentIsInstanceOfType<InteractionRequestedEventArgs>(parameter);

            var interactionRequestedEventArgs = (InteractionRequestedEventArgs)parameter;
            Guard.ArgumentIsInstanceOfType<RegistryItemObject>(interactionRequestedEventArgs.InteractionObject);
            var registryItemObject = (RegistryItemObject)interactionRequestedEventArgs.InteractionObject;
            var browseDialogLauncher = ServiceLocator.GetService<IPathBrowseDialogLauncher>();

            browseDialogLauncher.ShowSelectRegistryItemDialog(AssociatedObject, Title, HelpTopic, (registryItem) =>
            {
                registryItemObject.RegistryItem = registryItem;
                registryItemObject.IsConfirmed = true;
            });

            registryItemObject.Handle();
        }
    }
}
