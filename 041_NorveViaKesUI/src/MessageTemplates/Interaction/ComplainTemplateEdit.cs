/*
 * An edit action for the Complain template kind. Unlike the base class, it keeps Recipient and
 * Subject in dependency properties so markup can bind them. Both default to null and bind two-way
 * by default, so edits flow back to the bound source.
 */
using System.Windows;

namespace NorveVia.Kes.UI.MessageTemplates.Interaction
{
    public class ComplainTemplateEdit : EditTemplateAction
    {
        public ComplainTemplateEdit() : base(MessageTemplateKind.Complain)
        {

        }

        /// <summary>
        /// These overrides replace the base auto-properties with storage backed by dependency
        /// properties.
        /// </summary>
        public override string Recipient
        {
            get => (string)GetValue(RecipientProperty);
            set => SetValue(RecipientProperty, value);
        }

        public override string Subject
        {
            get => (string)GetValue(SubjectProperty);
            set => SetValue(SubjectProperty, value);
        }

        public static readonly DependencyProperty RecipientProperty =
            DependencyProperty.Register("Recipient", typeof(string), typeof(ComplainTemplateEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty SubjectProperty =
            DependencyProperty.Register("Subject", typeof(string), typeof(ComplainTemplateEdit),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
    }
}
