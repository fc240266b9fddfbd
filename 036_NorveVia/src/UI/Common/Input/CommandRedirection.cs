/*
 * Attached behavior that makes an element handle its Source command by running its Target command:
 * once both properties are set and an element is attached, a CommandBinding is added to that
 * element. A change to either property looks up the element's behavior with GetBehavior and
 * retries, and OnAttached retries too, so the properties can be set before or after attaching. The
 * binding is added at most once per behavior, and later changes to Source or Target have no
 * effect.
 */
using System.Windows;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.UI.Common.Input
{
    public class CommandRedirection : Behavior<FrameworkElement, CommandRedirection>
    {
        public static readonly DependencyProperty SourceProperty = DependencyProperty.RegisterAttached("Source",
            typeof(ICommand), typeof(CommandRedirection), new PropertyMetadata(OnSetSourceCommand));

        public static readonly DependencyProperty TargetProperty = DependencyProperty.RegisterAttached("Target",
            typeof(ICommand), typeof(CommandRedirection), new PropertyMetadata(OnTargetCommandSetted));

        public static void SetSource(DependencyObject obj, ICommand value)
        {
            obj.SetValue(SourceProperty, value);
        }

        public static ICommand GetSource(DependencyObject obj)
        {
            return (ICommand)obj.GetValue(SourceProperty);
        }

        public static void SetTarget(DependencyObject element, ICommand value)
        {
            element.SetValue(TargetProperty, value);
        }

        public static ICommand GetTarget(DependencyObject element)
        {
            return (ICommand)element.GetValue(TargetProperty);
        }

        protected override void OnAttached()
        {
            base.OnAttached();

            // Covers the case where both properties were already set before the behavior was
            // attached.
            TryRedirectCommand();
        }

        private static void OnSetSourceCommand(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var behavior = GetBehavior(d);

            behavior.TryRedirectCommand();
        }

        private static void OnTargetCommandSetted(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var behavior = GetBehavior(d);

            behavior.TryRedirectCommand();
        }

        private void TryRedirectCommand()
        {
            Guard.IsNotNull(AssociatedObject);

            var targetCommand = GetTarget(AssociatedObject);
            var sorceCommand = GetSource(AssociatedObject);

            // With either command still null, nothing is bound, and the next property change tries
            // again.
            if (_commandRedirected || targetCommand == null || sorceCommand == null)
            {
                return;
            }

            // The lambdas capture targetCommand as it is now, so a Target set after this point is
            // ignored.
            var cb = new CommandBinding(sorceCommand,
                (s, e) =>
                {
                    targetCommand.Execute(e.Parameter);
                    // Marking the event handled stops it from routing on to bindings on ancestor
                    // elements.
                    e.Handled = true;
                },
                (s, e) =>
                {
                    e.CanExecute = targetCommand.CanExecute(e.Parameter);
                    // The Target command's CanExecute decides whether the Source command is
                    // enabled on this element.
                    e.Handled = true;
                });

            AssociatedObject.CommandBindings.Add(cb);
            _commandRedirected = true;
        }

        private bool _commandRedirected;
    }
}
