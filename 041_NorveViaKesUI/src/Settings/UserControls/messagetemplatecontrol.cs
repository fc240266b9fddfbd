/*
 * A templated control for editing warning, blocking and admin message templates, plus a recipient
 * and subject. Its text properties bind two way, and the owner supplies most of its commands.
 * OnApplyTemplate looks up three named text boxes, and the control's own commands insert a
 * variable string into the matching box at its caret. Link insertion raises an InsertLinkRequest
 * interaction. When confirmed, the URL and text are wrapped as [URL=...]text[/URL] and inserted
 * the same way. The text box fields stay null until the template is applied, so insertion depends
 * on that having happened first.
 */
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NorveVia.Kes.UI.Settings.UserControls
{
    public sealed class MessageTemplateControl : Control
    {
        #region Fields

        public static readonly DependencyProperty ResetMessageTemplateCommandProperty = DependencyProperty.Register(
            nameof(ResetMessageTemplateCommand),
            typeof(ICommand),
            typeof(MessageTemplateControl));

        public static DependencyProperty ConfirmChangesCommandProperty = DependencyProperty.Register(
            nameof(ConfirmChangesCommand),
            typeof(ICommand),
            typeof(MessageTemplateControl));

        public static DependencyProperty DiscardChangesCommandProperty = DependencyProperty.Register(
            nameof(DiscardChangesCommand),
            typeof(ICommand),
            typeof(MessageTemplateControl));

        public static DependencyProperty WarningTabVisibilityProperty = DependencyProperty.Register(
            nameof(WarningTabVisibility),
            typeof(Visibility),
            typeof(MessageTemplateControl));

        /// <summary>
        /// Descriptions are display text with no two-way default, so they flow only from source to
        /// control.
        /// </summary>
        public static readonly DependencyProperty WarnMessageTemplateDescriptionProperty = DependencyProperty.Register(
            nameof(WarnMessageTemplateDescription),
            typeof(string),
            typeof(MessageTemplateControl),
            new PropertyMetadata());

        public static DependencyProperty DenyMessageTemplateDescriptionProperty = DependencyProperty.Register(
            nameof(DenyMessageTemplateDescription),
            typeof(string),
            typeof(MessageTemplateControl));

        public static DependencyProperty AdminMessageTemplateDescriptionProperty = DependencyProperty.Register(
            nameof(AdminMessageTemplateDescription),
            typeof(string),
            typeof(MessageTemplateControl));

        /// <summary>
        /// Template texts bind two way by default, so edits in the templated text boxes reach the
        /// owner's source without Mode=TwoWay in the binding.
        /// </summary>
        public static readonly DependencyProperty WarnMessageTemplateProperty = DependencyProperty.Register(
            nameof(WarnMessageTemplate),
            typeof(string),
            typeof(MessageTemplateControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty DenyMessageTemplateProperty = DependencyProperty.Register(
            nameof(DenyMessageTemplate),
            typeof(string),
            typeof(MessageTemplateControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty AdminMessageTemplateProperty = DependencyProperty.Register(
            nameof(AdminMessageTemplate),
            typeof(string),
            typeof(MessageTemplateControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Recipient and subject use the same two-way default as the template texts.
        /// </summary>
        public static DependencyProperty MessageRecepientProperty = DependencyProperty.Register(
            nameof(MessageRecepient),
            typeof(string),
            typeof(MessageTemplateControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty MessageSubjectProperty = DependencyProperty.Register(
            nameof(MessageSubject),
            typeof(string),
            typeof(MessageTemplateControl),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static DependencyProperty InsertVariableContextMenuItemsProperty = DependencyProperty.Register(
            nameof(InsertVariableContextMenuItems),
            typeof(IEnumerable),
            typeof(MessageTemplateControl));

        /// <summary>
        /// InsertLinkCommand is a dependency property, but the constructor assigns it a command. A
        /// binding set on it in markup replaces that constructor value.
        /// </summary>
        public static DependencyProperty InsertLinkCommandProperty = DependencyProperty.Register(
            nameof(InsertLinkCommand),
            typeof(ICommand),
            typeof(MessageTemplateControl));

        /// <summary>
        /// These names are looked up in OnApplyTemplate. The control template must give its text
        /// boxes these names, or the matching insertion target stays null.
        /// </summary>
        public static string BlockingTemplateTextBoxName = "BlockingMessageTextBox";

        public static string WarningTemplateTextBoxName = "WarningMessageTextBox";

        public static string AdminTemplateTextBoxName = "AdminMessageTextBox";

        /// <summary>
        /// Template parts cached by OnApplyTemplate. Each is null before the template is applied,
        /// or when the named part is missing or is not a TextBox.
        /// </summary>
        private TextBox? _blockingMessageTextBox;

        private TextBox? _warningMessageTextBox;

        private TextBox? _adminMessageTemplateTextBox;

        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Points the default style key at this type, so WPF resolves the control's default style
        /// and template for this type rather than for Control.
        /// </summary>
        static MessageTemplateControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(MessageTemplateControl),
                new FrameworkPropertyMetadata(typeof(MessageTemplateControl)));
        }

        public MessageTemplateControl()
        {
            // The lambdas read the fields when they execute, not when they are created. Each
            // command therefore targets whichever text box the latest OnApplyTemplate found.
            InsertBlockingMessageVariableCommand = new DelegateCommand<string>(variable => InsertVariable(_blockingMessageTextBox, variable));
            InsertWarningMessageVariableCommand = new DelegateCommand<string>(variable => InsertVariable(_warningMessageTextBox, variable));
            InsertAdminMessageVariableCommand = new DelegateCommand<string>(variable => InsertVariable(_adminMessageTemplateTextBox, variable));
            // The link command takes its target from the command parameter. A parameter that is
            // not a TextBox becomes null through the as cast.
            InsertLinkCommand = new DelegateCommand<object?>(arg => RaiseInsertLinkRequest(arg as TextBox));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The same interaction request is reused for every link insertion. Its InteractionObject
        /// is read back when a link is confirmed.
        /// </summary>
        public ConfirmationRequest<InsertLinkRequest> InsertLinkRequest { get; } = new ConfirmationRequest<InsertLinkRequest>();

        #endregion

        #region Overrides

        /// <summary>
        /// Runs again whenever the template is reapplied, so the cached text boxes always follow
        /// the current template.
        /// </summary>
        public override void OnApplyTemplate()
        {
            _blockingMessageTextBox = FindTextBox(BlockingTemplateTextBoxName);
            _warningMessageTextBox = FindTextBox(WarningTemplateTextBoxName);
            _adminMessageTemplateTextBox = FindTextBox(AdminTemplateTextBoxName);
        }

        #endregion

        #region Public non-static properties

        public ICommand ResetMessageTemplateCommand
        {
            get
            {
                return (ICommand)GetValue(ResetMessageTemplateCommandProperty);
            }

            set
            {
                SetValue(ResetMessageTemplateCommandProperty, value);
            }
        }

        public ICommand ConfirmChangesCommand
        {
            get
            {
                return (ICommand)GetValue(ConfirmChangesCommandProperty);
            }

            set
            {
                SetValue(ConfirmChangesCommandProperty, value);
            }
        }

        public ICommand DiscardChangesCommand
        {
            get
            {
                return (ICommand)GetValue(DiscardChangesCommandProperty);
            }

            set
            {
                SetValue(DiscardChangesCommandProperty, value);
            }
        }

        public Visibility WarningTabVisibility
        {
            get
            {
                return (Visibility)GetValue(WarningTabVisibilityProperty);
            }

            set
            {
                SetValue(WarningTabVisibilityProperty, value);
            }
        }

        public string WarnMessageTemplateDescription
        {
            get
            {
                return (string)GetValue(WarnMessageTemplateDescriptionProperty);
            }

            set
            {
                SetValue(WarnMessageTemplateDescriptionProperty, value);
            }
        }

        public string DenyMessageTemplateDescription
        {
            get
            {
                return (string)GetValue(DenyMessageTemplateDescriptionProperty);
            }

            set
            {
                SetValue(DenyMessageTemplateDescriptionProperty, value);
            }
        }

        public string AdminMessageTemplateDescription
        {
            get
            {
                return (string)GetValue(AdminMessageTemplateDescriptionProperty);
            }

            set
            {
                SetValue(AdminMessageTemplateDescriptionProperty, value);
            }
        }

        public string WarnMessageTemplate
        {
            get
            {
                return (string)GetValue(WarnMessageTemplateProperty);
            }

            set
            {
                SetValue(WarnMessageTemplateProperty, value);
            }
        }

        public string DenyMessageTemplate
        {
            get
            {
                return (string)GetValue(DenyMessageTemplateProperty);
            }

            set
            {
                SetValue(DenyMessageTemplateProperty, value);
            }
        }

        public string AdminMessageTemplate
        {
            get
            {
                return (string)GetValue(AdminMessageTemplateProperty);
            }

            set
            {
                SetValue(AdminMessageTemplateProperty, value);
            }
        }

        public string MessageRecepient
        {
            get
            {
                return (string)GetValue(MessageRecepientProperty);
            }

            set
            {
                SetValue(MessageRecepientProperty, value);
            }
        }

        public string MessageSubject
        {
            get
            {
                return (string)GetValue(MessageSubjectProperty);
            }

            set
            {
                SetValue(MessageSubjectProperty, value);
            }
        }

        public IEnumerable InsertVariableContextMenuItems
        {
            get
            {
                return (IEnumerable)GetValue(InsertVariableContextMenuItemsProperty);
            }

            set
            {
                SetValue(InsertVariableContextMenuItemsProperty, value);
            }
        }

        public ICommand InsertWarningMessageVariableCommand { get; }

        public ICommand InsertBlockingMessageVariableCommand { get; }

        public ICommand InsertAdminMessageVariableCommand { get; }

        public ICommand InsertLinkCommand
        {
            get
            {
                return (ICommand)GetValue(InsertLinkCommandProperty);
            }

            set
            {
                SetValue(InsertLinkCommandProperty, value);
            }
        }

        #endregion

        #region Non-public non-static methods

        private void InsertVariable(TextBox insertionTarget, string variable)
        {
            // Focus first so the box has a caret. Setting SelectedText then replaces any selection
            // or inserts at the caret. Example: with the caret after "Hello " and variable "%X%",
            // the text becomes "Hello %X%".
            insertionTarget.Focus();
            insertionTarget.SelectedText = variable;
        }

        private void RaiseInsertLinkRequest(TextBox insertionTarget)
        {
            // The confirm callback reads the interaction request's current InteractionObject when
            // confirmation happens, not the local request variable.
            var request = new InsertLinkRequest(() => InsertLink(insertionTarget, InsertLinkRequest.InteractionObject));
            InsertLinkRequest.Raise(request);
        }

        private void InsertLink(TextBox insertionTarget, InsertLinkRequest insertLinkRequest)
        {
            // Example: Url "site/page" and text "Help" insert "[URL=site/page]Help[/URL]". An
            // empty text still produces the tags around nothing.
            InsertVariable(insertionTarget, $"[URL={insertLinkRequest.Url}]{insertLinkRequest.UrlTextRepresentation}[/URL]");
        }

        private TextBox? FindTextBox(string name)
        {
            // Returns null when the name is not found, or when the found element is not a TextBox.
            return Template.FindName(name, this) as TextBox;
        }

        #endregion
    }
}
