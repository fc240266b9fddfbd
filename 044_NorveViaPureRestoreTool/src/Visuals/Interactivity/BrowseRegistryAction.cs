/*
 * Trigger action that opens a registry item picker for a RegistryItemObject carried in interaction
 * event arguments, then writes the picked item back and marks it confirmed. The dialog launcher
 * comes from the service locator on each call. Title defaults to a localized resource read when
 * the action is constructed.
 */
using System.Windows;

using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.Pure.RestoreTool.Visuals.Interactivity
{
    public sealed class BrowseRegistryAction : TriggerAction<FrameworkElement>
    {
        #region Static Fields and Constants

        private const string ChooseRegistry = "ChooseRegistry";

        #endregion

        public BrowseRegistryAction()
        {
            // The title is fixed at construction; a Title set afterwards, for example from XAML,
            // replaces it.
            Title = LocalizedResourcesProvider.GetResourceString(ChooseRegistry, "common", suppressMissingResourceTrace: true);
            HelpTopic = "Unknown";
        }

        #region Properties
        
        public string Title { get; set; }

        public string HelpTopic { get; set; }

        #endregion

        protected override void Invoke(object parameter)
        {
            Guard.ArgumentIsNotNull(obj: parameter, message: null, paramName: nameof(parameter));
            // This guard only checks the type; the casts below rely on it having thrown for a
            // wrong type.
            Guard.ArgumentIsInstanceOfType<InteractionRequestedEventArgs>(obj: parameter, message: null, paramName: nameof(parameter));

            var interactionRequestedEventArgs = (InteractionRequestedEventArgs)parameter;

            Guard.ArgumentIsInstanceOfType<RegistryItemObject>(obj: interactionRequestedEventArgs.InteractionObject,
                message: null, paramName: nameof(interactionRequestedEventArgs) + "." + nameof(interactionRequestedEventArgs.InteractionObject));

            var registryItemObject = (RegistryItemObject)interactionRequestedEventArgs.InteractionObject;

            var pathBrowseDialogLauncher = ServiceLocator.GetService<IPathBrowseDialogLauncher>();

            pathBrowseDialogLauncher.ShowSelectRegistryItemDialog(AssociatedObject, Title, HelpTopic, registryItem =>
            {
                registryItemObject.RegistryItem = registryItem;

                registryItemObject.IsConfirmed = true;
            });

            // Handle is called on every run after the launcher returns, whether or not the
            // callback confirmed a selection.
            registryItemObject.Handle();
        }
    }
}
