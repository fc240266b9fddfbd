using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.UI.Framework.Threading;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.UI.Core.Visuals.Controls
{
    /// <summary>
    /// Interaction logic for ActivationCodeInputBox.xaml
    /// </summary>
    public partial class ActivationCodeInputBox
    {
        /// <summary>
        /// Used for value initialization.
        /// </summary>
        private bool _isValueInitialized;

        /// <summary>
        /// Used for validation initialization.
        /// </summary>
        private bool _isValidInitialized;

        /// <summary>
        /// Trigger used to determine whether logic should manipulate changes.
        /// </summary>
        private bool _internalUpdateInProgress;

        /// <summary>
        /// Alphanumeric fields of an activation code.
        /// </summary>
        private readonly TextBox[] _textBoxes;

        /// <summary>
        /// Activation code field regular expression.
        /// </summary>
        private readonly Regex _fieldRegex = new Regex("([A-Za-z0-9]+)", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>
        /// Activation code form regular expression.
        /// </summary>
        private readonly Regex _validationRegex =
            new Regex("([A-Za-z0-9]{5})[-\\s]([A-Za-z0-9]{5})[-\\s]([A-Za-z0-9]{5})[-\\s]([A-Za-z0-9]{5})", RegexOptions.IgnoreCase);

        /// <summary>
        /// Regular expression for entire code.
        /// </summary>
        private readonly Regex _unitedValueRegex =
            new Regex("([A-Za-z0-9]*)[-\\s]([A-Za-z0-9]*)[-\\s]([A-Za-z0-9]*)[-\\s]([A-Za-z0-9]*)", RegexOptions.IgnoreCase);

        /// <summary>
        /// Regular expression for pasting.
        /// </summary>
        private readonly Regex _pasteRegex = new Regex("([A-Za-z0-9]{1,5})[-\\s]?", RegexOptions.IgnoreCase);

        /// <summary>
        /// Initializes the control and its activation code fields.
        /// </summary>
        public ActivationCodeInputBox()
        {
            InitializeComponent();
            // Order matters: pasting fills the fields from the pasted-into one onward, in this
            // array order.
            _textBoxes = new[] { Field1, Field2, Field3, Field4 };
            foreach (var textBox in _textBoxes)
            {
                DataObject.AddPastingHandler(textBox, OnPaste);
                // The IME is off so that text only arrives through PreviewTextInput, where it is
                // filtered.
                InputMethod.SetIsInputMethodEnabled(textBox, false);
            }
        }

        /// <summary>
        /// Handler for the GotKeyboardFocusEvent event that occurs when this element gets logical focus.
        /// We move focus to the last completed field. Usually, its last editing field.
        /// </summary>
        /// <param name="e">Event data for the event.</param>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            // A complete code puts the focus on the last field; otherwise focus starts at the
            // first field.
            if (IsValid)
            {
                Field4.Focus();
                return;
            }
            Field1.Focus();
        }

        /// <summary>
        /// Entire activation code.
        /// </summary>
        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        /// <summary>
        /// Determines, whether entered code is valid.
        /// </summary>
        public bool IsValid
        {
            get { return (bool)GetValue(IsValidProperty); }
            set { SetValue(IsValidProperty, value); }
        }

        /// <summary>
        /// Handles any pasting operation in the textboxes.
        /// Can handle a single block and permits the block text to be inserted into several textboxes.
        /// </summary>
        /// <param name="sender">Object that triggered this event.</param>
        /// <param name="e">Additional information about pasting.</param>
        private void OnPaste(object sender, DataObjectPastingEventArgs e)
        {
            // Non-text pastes fall through to the default handling.
            if (!e.SourceDataObject.GetDataPresent(DataFormats.Text, true)) return;
            var pastedText = (string)e.SourceDataObject.GetData(DataFormats.Text);

            if (string.IsNullOrWhiteSpace(pastedText)) return;
            // Each match is a run of 1 to 5 alphanumeric characters, optionally followed by a dash
            // or whitespace. Longer runs are split every 5 characters. For example, "ABCDE-FGHIJ"
            // gives ABCDE and FGHIJ.
            var blocks = _pasteRegex.Matches(pastedText).Cast<Match>().Select(match => match.Groups[1].ToString().ToUpperInvariant());

            TextBox lastTextBox = null;
            // Blocks go into the sender field and the fields after it; extra blocks beyond the
            // last field are dropped.
            foreach (var block in _textBoxes.SkipWhile(textBox => textBox != sender).Zip(blocks, (textBox, text) => new { textBox, text }))
            {
                SetFieldText(block.textBox, block.text);
                block.textBox.CaretIndex = block.text.Length;
                lastTextBox = block.textBox;
            }

            if (lastTextBox != null)
            {
                // Focus is moved later, at Input priority, so the paste finishing does not take it
                // back.
                Executers.ExecuteInUiThreadAsync((Action)(() =>
                {
                    lastTextBox.Focus();
                    Keyboard.Focus(lastTextBox);
                }), DispatcherPriority.Input);
            }

            // SetFieldText suppresses TextChanged, so Value and IsValid are refreshed here once.
            UpdateProperties();
            // The default paste is cancelled because the text has already been placed.
            e.CancelCommand();
        }

        /// <summary>
        /// Property changed callback. Updates IsValid value.
        /// </summary>
        /// <param name="dependencyObject">The dependency object.</param>
        /// <param name="e">Information about the change.</param>
        private static void ValueChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var activationBox = (ActivationCodeInputBox)dependencyObject;
            var oldValue = (string)e.OldValue;
            var newValue = (string)e.NewValue;
            // A null or unchanged value leaves the fields as they are.
            if (oldValue == newValue || newValue == null)
            {
                return;
            }

            activationBox.LoadValue(newValue);
            // IsValid is computed from the bound value only until validity has first been set.
            // After that, UpdateProperties keeps it in sync with the fields.
            if (!activationBox._isValidInitialized)
            {
                activationBox.UpdateIsValid(newValue);
            }
        }

        /// <summary>
        /// Rejects input that is not alphanumeric.
        /// </summary>
        /// <param name="sender">Object that triggered this event.</param>
        /// <param name="e">Additional information about the event.</param>
        private void PreviewTextInputHandler(object sender, TextCompositionEventArgs e)
        {
            // The input is handled, and so rejected, when it contains no Latin letter or digit.
            // Mixed text still passes through this check.
            var isValid = !_fieldRegex.IsMatch(e.Text);
            e.Handled = isValid;
        }

        /// <summary>
        /// Occurs when text in an activation code field changes.
        /// </summary>
        /// <param name="sender">Object that triggered this event.</param>
        /// <param name="e">Additional information about the event.</param>
        private void TextChangedHandler(object sender, TextChangedEventArgs e)
        {
            // Changes made by SetFieldText are skipped, so loading or pasting does not recurse or
            // move the focus.
            if (_internalUpdateInProgress)
            {
                return;
            }
            var textBox = (TextBox)sender;
            UpdateProperties();
            MoveFocusToNextFieldIfFieldFilled(textBox);
        }

        /// <summary>
        /// Used for processing navigation, backspace and ignored keys.
        /// </summary>
        /// <param name="sender">Object that triggered this event.</param>
        /// <param name="e">Additional information about the event.</param>
        private void PreviewKeyDownHandler(object sender, KeyEventArgs e)
        {
            // Space and the numpad minus are swallowed, because the separators between fields are
            // fixed.
            if (e.Key == Key.Space || e.Key == Key.Subtract)
            {
                e.Handled = true;
                return;
            }

            var current = (TextBox)sender;
            TraversalRequest request = null;
            // Right at the end of a field moves to the next field; Left at the start moves to the
            // previous one.
            if (e.Key == Key.Right && sender != Field4 && current.CaretIndex == current.Text.Length)
            {
                request = new TraversalRequest(FocusNavigationDirection.Next);
                e.Handled = true;
            }
            else if (e.Key == Key.Left && sender != Field1 && current.CaretIndex == 0)
            {
                request = new TraversalRequest(FocusNavigationDirection.Previous);
                e.Handled = true;
            }
            else if (e.Key == Key.Back && sender != Field1 && current.CaretIndex == 0 && current.SelectedText == string.Empty)
            {
                request = new TraversalRequest(FocusNavigationDirection.Previous);
                // Handled stays false, so the Backspace also acts in the field that receives focus
                // after the move.
                e.Handled = false;
            }

            if (request != null)
            {
                MoveKeyboardFocus(request);
            }
        }

        /// <summary>
        /// Update Value, IsValid properties
        /// </summary>
        private void UpdateProperties()
        {
            // The joined value always has three dashes, even when the fields are empty. For
            // example, empty fields give "---".
            var newValue = $"{Field1.Text}-{Field2.Text}-{Field3.Text}-{Field4.Text}";
            // Validity is updated before Value, so bindings on Value already see the matching
            // IsValid.
            UpdateIsValid(newValue);
            Value = newValue;
        }

        /// <summary>
        /// Update IsValid property by <paramref name="code"/>.
        /// </summary>
        /// <param name="code"></param>
        private void UpdateIsValid(string code)
        {
            // Each field must have exactly 5 alphanumeric characters. The match is not anchored,
            // so longer input can also match.
            IsValid = _validationRegex.IsMatch(code);
            _isValidInitialized = true;
        }

        /// <summary>
        /// Move keyboard focus in field;
        /// </summary>
        /// <param name="traversalRequest"></param>
        private static void MoveKeyboardFocus(TraversalRequest traversalRequest)
        {
            if (Keyboard.FocusedElement is UIElement keyboardFocus)
            {
                keyboardFocus.MoveFocus(traversalRequest);
            }
        }

        /// <summary>
        /// Move focus to the next field. All required characters are typed in.
        /// Focus wont move on the last control.
        /// </summary>
        /// <param name="textBox">Current focused field - an object that triggered the event.</param>
        private void MoveFocusToNextFieldIfFieldFilled(TextBox textBox)
        {
            // The jump happens only when the caret is at MaxLength (5), meaning the field was just
            // filled; it never happens from the last field.
            if (textBox.CaretIndex == textBox.MaxLength && textBox != Field4)
            {
                MoveKeyboardFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        /// <summary>
        /// Sets specified text to the text box with triggering off logic handling.
        /// </summary>
        /// <param name="textBox">Which field should be processed.</param>
        /// <param name="text">Contains block of activation code.</param>
        private void SetFieldText(TextBox textBox, string text)
        {
            // The flag is raised only for the assignment, so the TextChanged that this raises is
            // ignored.
            _internalUpdateInProgress = true;
            textBox.Text = text;
            _internalUpdateInProgress = false;
        }

        /// <summary>
        /// Split united value into small pieces.
        /// </summary>
        /// <param name="value">Activation code.</param>
        private void LoadValue(string value)
        {
            // Each part may be empty, but the value needs three dash or whitespace separators to
            // match. Otherwise the fields are left untouched.
            var match = _unitedValueRegex.Match(value.ToUpperInvariant());
            if (match.Success)
            {
                for (int i = 0; i < _textBoxes.Length; i++)
                {
                    if (match.Groups.Count > i + 1)
                    {
                        var caretIndex = _textBoxes[i].CaretIndex;
                        var text = match.Groups[i + 1].ToString();
                        SetFieldText(_textBoxes[i], text);
                        // On the first load the caret goes to the end of the text; on later loads
                        // it stays where the user had it.
                        _textBoxes[i].CaretIndex = _isValueInitialized ? caretIndex : text.Length;
                    }
                    else
                    {
                        SetFieldText(_textBoxes[i], string.Empty);
                    }
                }
            }

            _isValueInitialized = true;
        }

        /// <summary>
        /// Dependency property for <see cref="Value"/>.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(string),
            typeof(ActivationCodeInputBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, ValueChanged));

        /// <summary>
        /// Dependency property for <see cref="IsValid"/>.
        /// </summary>
        public static readonly DependencyProperty IsValidProperty = DependencyProperty.Register(
            "IsValid",
            typeof(bool),
            typeof(ActivationCodeInputBox),
            new UIPropertyMetadata(false));
    }
}
