/*
 * A chat message item shown during single sign-on that holds the identity provider and a cancel
 * command for the view to bind to.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using NorveVia.UI.Core.Services.SingleSignOn;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

using NorveVia.Kis.UI.UcpRegistration.ViewModel;
using NorveVia.Kis.UI.Core.ViewModel;
using NorveVia.Kis.UI.PersonalData;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;

namespace NorveVia.Kis.UI.Ucp.Chat.Messages.UcpRegistration
{
    [UiEventStatistics]
    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Uses at XAML")]
    // ReSharper disable once InconsistentNaming
    public sealed class SingleSignOnMessageItem : MessageItem
    {
        public SingleSignOnMessageItem(IdentityProviderId identityProviderId, Action onCancel)
        {
            Guard.EnsureArgumentIsNotNull(onCancel, null, "onCancel");

            IdentityProviderId = identityProviderId;
            // Executing CancelCommand just runs the caller's onCancel. The item keeps no cancel
            // state of its own.
            CancelCommand = new DelegateCommand(onCancel);
        }

        public IdentityProviderId IdentityProviderId { get; }
        public ICommand CancelCommand { get; }
    }
}
