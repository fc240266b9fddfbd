/*
 * Shows a bound path that shortens itself to fit and can open that path in the file explorer. When
 * loaded, if Text has a binding, the block replaces its content with a PathInline bound to that
 * same binding, wrapped in a Hyperlink when navigation is enabled. The inline trims the path and
 * reports FullPath and IsTrimmed back here. Clicking the link runs NavigationCommand if set,
 * otherwise NavigateToFullPath.
 */
namespace NorveVia.UI.Core.Visuals.Controls.PathTextBlock
{
    using global::NorveVia.UI.Core.LongNameIO;
    using global::NorveVia.UI.Framework.UiKit.Extensions;
    using System.Windows;
    using System.Windows.Automation;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Documents;
    using System.Windows.Input;
    using NorveVia.UI.Core.RelayCommand;

    public class PathTextBlock : TextBlock
    {
        /// <summary>
        /// Untrimmed path, written by PathInline during coercion and read by NavigateToFullPath.
        /// </summary>
        public static readonly DependencyProperty FullPathProperty =
            DependencyProperty.Register(
                nameof(FullPath),
                typeof(string),
                typeof(PathTextBlock),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// When null, clicking the hyperlink falls back to NavigateToFullPath.
        /// </summary>
        public static readonly DependencyProperty NavigationCommandProperty =
            DependencyProperty.Register(
                nameof(NavigationCommand),
                typeof(ICommand),
                typeof(PathTextBlock),
                new PropertyMetadata(null));

        /// <summary>
        /// Defaults to false and is read only in InitInlines, so a change takes effect on the next
        /// Loaded.
        /// </summary>
        public static readonly DependencyProperty IsNavigationEnabledProperty =
            DependencyProperty.Register(
                nameof(IsNavigationEnabled),
                typeof(bool),
                typeof(PathTextBlock));

        /// <summary>
        /// Set by PathInline when the shown text differs from FullPath.
        /// </summary>
        public static readonly DependencyProperty IsTrimmedProperty =
           DependencyProperty.Register(
               nameof(IsTrimmed),
               typeof(bool),
               typeof(PathTextBlock));

        static PathTextBlock()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(PathTextBlock), new FrameworkPropertyMetadata(typeof(PathTextBlock)));
        }

        private SizeChangedEventHandler sizeChangedHandler;

        public PathTextBlock()
        {
            Loaded += (object o, RoutedEventArgs e) => InitInlines();
        }

        public string FullPath
        {
            get => (string)GetValue(FullPathProperty);
            set => SetValue(FullPathProperty, value);
        }
        
        public ICommand NavigationCommand
        {
            get => (ICommand)GetValue(NavigationCommandProperty);
            set => SetValue(NavigationCommandProperty, value);
        }

        public bool IsNavigationEnabled 
        {
            get => (bool)GetValue(IsNavigationEnabledProperty);
            set => SetValue(IsNavigationEnabledProperty, value);
        }

        public bool IsTrimmed
        {
            get => (bool)GetValue(IsTrimmedProperty);
            set => SetValue(IsTrimmedProperty, value);
        }

        private void InitInlines()
        {
            // Only a bound Text is moved into the inline; with a plain Text value nothing is
            // rebuilt and the block shows its text untrimmed.
            var bindingExpression = BindingOperations.GetBindingExpressionBase(this, TextProperty);

            if (bindingExpression != null)
            {
                var inline = new PathInline();
                if (IsNavigationEnabled)
                {
                    var defaultNavigateCommand = new RelayCommand(NavigateToFullPath);
                    var hyperlink = new Hyperlink();

                    // The link's automation name follows the same binding without coercion, so it
                    // carries the full path rather than the trimmed display text.
                    hyperlink.SetBinding(AutomationProperties.NameProperty, bindingExpression.ParentBindingBase);

                    // Help text and LabeledBy are copied from this block, as a binding when one
                    // exists, otherwise as the current value if it is not null.
                    if (!TrySetBinding(hyperlink, AutomationProperties.HelpTextProperty))
                    {
                        var helpText = AutomationProperties.GetHelpText(this);
                        if (helpText != null)
                        {
                            AutomationProperties.SetHelpText(hyperlink, helpText);
                        }
                    }
                    if (!TrySetBinding(hyperlink, AutomationProperties.LabeledByProperty))
                    {
                        var labeledBy = AutomationProperties.GetLabeledBy(this);
                        if (labeledBy != null)
                        {
                            AutomationProperties.SetLabeledBy(hyperlink, labeledBy);
                        }
                    }
                     
                    hyperlink.Inlines.Add(inline);
                    // NavigationCommand is read at each execute and can-execute, so a command set
                    // after loading is still used.
                    hyperlink.Command =
                        new RelayCommand(() => (NavigationCommand ?? defaultNavigateCommand).Execute(null),
                                         () => (NavigationCommand ?? defaultNavigateCommand).CanExecute(null));

                    // Clearing first keeps a repeated Loaded event from adding a second copy.
                    Inlines.Clear();
                    Inlines.Add(hyperlink);
                }
                else
                {
                    Inlines.Clear();
                    Inlines.Add(inline);
                }

                inline.FlowDirection = System.Windows.FlowDirection.LeftToRight;

                // The inline gets the same binding as this block, so its coercion sees every new
                // path.
                inline.SetBinding(TextProperty, bindingExpression.ParentBindingBase);
                // Removing the previous handler before adding the new one keeps a single
                // subscription even when Loaded fires again. Each resize coerces the text again so
                // it is trimmed to the new width.
                SizeChanged -= sizeChangedHandler;
                sizeChangedHandler = (object o, SizeChangedEventArgs e) => inline.CoerceValue(TextProperty);
                SizeChanged += sizeChangedHandler;
            }
        }

        /// <summary>
        /// Copies the binding of dp from this block to the hyperlink; returns false when this block
        /// has no binding on dp.
        /// </summary>
        private bool TrySetBinding(Hyperlink hyperlink, DependencyProperty dp)
        {
            var binding = BindingOperations.GetBinding(this, dp);
            if (binding != null)
            {
                hyperlink.SetBinding(dp, binding);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing unless FullPath resolves to a valid, non-empty, rooted path. An existing
        /// file opens its folder with the file focused, and an existing folder opens itself.
        /// Otherwise the parent folder opens if it exists, so a deleted file under an existing
        /// folder opens that folder.
        /// </summary>
        private void NavigateToFullPath()
        {
            if (string.IsNullOrWhiteSpace(FullPath)) return;

            var fullPath = LongPath.TryResolveDevicePath(FullPath);
            if (!fullPath.HasValue)
            {
                return;
            }
            if (!LongPath.IsValid(fullPath.Value, LongPathValidationFlags.CheckForCorrectPath | LongPathValidationFlags.CheckNotEmpty))
            {
                return;
            }
            if (!LongPath.IsPathRooted(fullPath.Value))
            {
                return;
            }

            if (LongPathFile.Exists(fullPath.Value))
            {
                var explorerLauncher = new ExplorerLauncher();
                explorerLauncher.OpenWithFocusOnFile(fullPath.Value);
            }
            else if (LongPathDirectory.Exists(fullPath.Value))
            {
                var explorerLauncher = new ExplorerLauncher();
                explorerLauncher.OpenDirectory(fullPath.Value);
            }
            else
            {
                var parentPath = LongPath.GetParentPath(fullPath.Value);
                if (LongPathDirectory.Exists(parentPath))
                {
                    var explorerLauncher = new ExplorerLauncher();
                    explorerLauncher.OpenDirectory(parentPath);
                }
            }
        }
    }
}
