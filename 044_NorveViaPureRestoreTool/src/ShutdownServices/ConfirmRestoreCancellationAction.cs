/*
 * A WPF trigger action that answers a confirmation interaction request. It checks that the
 * parameter is interaction event arguments holding a ConfirmationObject, asks the view launcher
 * from the service locator to show the restore cancellation dialog, stores the answer on the
 * confirmation and then calls Handle on it.
 */
using System.Windows;
using NorveVia.Pure.RestoreTool.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.Pure.RestoreTool.ShutdownServices
{
    /// <summary>
    /// Displays the cancel restore message and propagates the answser.
    /// </summary>
    public sealed class ConfirmRestoreCancellationAction : TriggerAction<FrameworkElement>
    {
        protected override void Invoke(object parameter)
        {
            parameter.ArgumentIsNotNull();
            parameter.ArgumentIsInstanceOfType<InteractionRequestedEventArgs>("parameter is InteractionRequestedEventArgs");

            var args = (InteractionRequestedEventArgs)parameter;
            Guard.Assert(args.InteractionObject is ConfirmationObject, "args.Context is Confirmation");

            var confirmation = (ConfirmationObject)args.InteractionObject;
            var viewLauncher = ServiceLocator.GetService<IRestoreToolViewLauncher>();
            confirmation.IsConfirmed = viewLauncher.ShowConfirmRestoreCancellationDialog();
            // Handle is called only after IsConfirmed is set, so the answer is already stored when
            // it runs.
            confirmation.Handle();
        }
    }
}
