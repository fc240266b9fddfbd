/*
 * A TextBox behaviour that puts text in at the caret whenever the attached InsertingText property
 * gets a new non-null value. Setting the property on a TextBox runs OnInsertingTextChanged, which
 * looks up that box's behaviour instance with GetBehavior and passes the string to InsertText.
 * InsertText replaces the current selection, leaves the inserted text selected and gives the box
 * focus.
 */
using System.Windows;
using System.Windows.Controls;
using NorveVia.UI.Framework.UiKit.Interactivity.Core;

namespace NorveVia.Kes.UI.MessageTemplates.Behaviours
{
    public class InsertTextBehaviour : Behavior<TextBox, InsertTextBehaviour>
    {
        public static readonly DependencyProperty InsertingTextProperty;

        static InsertTextBehaviour()
        {
            InsertingTextProperty = DependencyProperty.RegisterAttached("InsertingText",
                typeof(string), typeof(InsertTextBehaviour),
                new PropertyMetadata(OnInsertingTextChanged));
        }

        public static string GetInsertingText(DependencyObject obj)
        {
            return (string)obj.GetValue(InsertingTextProperty);
        }

        public static void SetInsertingText(DependencyObject obj, string value)
        {
            obj.SetValue(InsertingTextProperty, value);
        }

        private void InsertText(string text)
        {
            // Only the change callback calls this, and it skips null values, so this branch is
            // only a fallback.
            if (text == null)
            {
                text = string.Empty;
            }

            // The start is saved before the replacement so the inserted text can be selected
            // afterwards. For example, with the caret at 5, inserting "{Name}" selects from
            // position 5 with length 6.
            var pos = AssociatedObject.SelectionStart;
            AssociatedObject.SelectedText = text;
            AssociatedObject.SelectionStart = pos;
            AssociatedObject.SelectionLength = text.Length;
            AssociatedObject.Focus();
        }

        private static void OnInsertingTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                GetBehavior(d).InsertText((string)e.NewValue);
            }
        }
    }
}
