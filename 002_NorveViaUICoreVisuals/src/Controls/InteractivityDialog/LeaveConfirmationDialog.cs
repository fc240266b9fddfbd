/*
 * Confirmation dialog whose save, discard and close commands record a SaveDataDecision of Yes, No
 * or Cancel on the DataContext and then close the enclosing NotificationView. The save command can
 * be disabled through a BlockableCommitConfirmationDialogViewModel's CanCommit flag. DecideCommand
 * lets the template pass a decision directly as a command parameter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.UI.Core.Interactivity;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Framework.UiKit.Notifications;

namespace NorveVia.UI.Core.Visuals.Controls.InteractivityDialog
{
    public class LeaveConfirmationDialog : ContentControl
    {
        public static readonly DependencyProperty TypeProperty;
        public static readonly DependencyProperty SaveButtonCaptionProperty;
        public static readonly DependencyProperty DiscardButtonCaptionProperty;

        static LeaveConfirmationDialog()
        {
            TypeProperty = DependencyProperty.Register("Type", typeof (InteractivityDialogType), typeof (LeaveConfirmationDialog),
                                                       new PropertyMetadata(InteractivityDialogType.YesNoCancel));
            SaveButtonCaptionProperty = DependencyProperty.Register(nameof(SaveButtonCaption), typeof (string),
                                                                    typeof (LeaveConfirmationDialog));
            DiscardButtonCaptionProperty = DependencyProperty.Register(nameof(DiscardButtonCaption), typeof (string),
                                                                    typeof (LeaveConfirmationDialog));
            // Makes WPF look up the default style by this type, so the control's template comes
            // from a style keyed to LeaveConfirmationDialog.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (LeaveConfirmationDialog),
                                                     new FrameworkPropertyMetadata(typeof (LeaveConfirmationDialog)));
        }

        public LeaveConfirmationDialog()
        {
            DecideCommand = new DelegateCommand<SaveDataDecision?>(Decide);

            // CanExecute is checked against the current DataContext. Only a
            // BlockableCommitConfirmationDialogViewModel with CanCommit false disables saving; any
            // other context, including null, allows it.
            SaveButtonCommand = new DelegateCommand(() => Decide(SaveDataDecision.Yes),
                                                    () =>
                                                    {
                                                        var dataContext = DataContext as BlockableCommitConfirmationDialogViewModel;
                                                        return dataContext == null || dataContext.CanCommit;
                                                    });
            DiscardButtonCommand = new DelegateCommand(() => Decide(SaveDataDecision.No));
            CloseButtonCommand = new DelegateCommand(() => Decide(SaveDataDecision.Cancel));
        }

        public InteractivityDialogType Type
        {
            get => (InteractivityDialogType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        public string SaveButtonCaption
        {
            get => (string)GetValue(SaveButtonCaptionProperty);
            set => SetValue(SaveButtonCaptionProperty, value);
        }

        public string DiscardButtonCaption
        {
            get => (string)GetValue(DiscardButtonCaptionProperty);
            set => SetValue(DiscardButtonCaptionProperty, value);
        }

        public ICommand DecideCommand { get; }

        public ICommand SaveButtonCommand { get; }

        public ICommand DiscardButtonCommand { get; }

        public ICommand CloseButtonCommand { get; }

        /// <summary>
        /// Shared by all four commands. A null decision returns at once, leaving the dialog open
        /// and the data untouched.
        /// </summary>
        private void Decide(SaveDataDecision? result)
        {
            if (result == null)
                return;

            // The decision is stored only when the DataContext is a SaveDataObject. With any other
            // context the dialog still closes, but nothing is recorded.
            if (DataContext is SaveDataObject saveDataObject)
                saveDataObject.Decision = result.Value;
            // Walks up the visual tree to the nearest NotificationView; if none is found, nothing
            // is closed.
            this.FindVisualParent<NotificationView>()?.Close();
        }
    }
}
