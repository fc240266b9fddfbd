/*
 * Presents a notification about several compromised bank cards, copying two counts from the
 * supplied data once at construction.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.NotificationCenter.ViewModel;

public sealed class CompromisedMultipleBankCardsNotificationViewModel : ProblemNotificationViewModel
{
    public CompromisedMultipleBankCardsNotificationViewModel(NotificationId id,
                                                              NotificationSeverity severity,
                                                              IList<NorveVia.Kis.UI.NotificationCenter.Service.NotificationCommand> commands,
                                                              MultipleCompromisedAccountsData compromisedAccountsData)
        : base(id, severity, commands)
    {
        // Validated once and copied into get-only properties, so later changes to the data object
        // do not reach this view model.
        var accountData = Guard.EnsureArgumentIsNotNull(compromisedAccountsData);

        LeaksCount = accountData.LeaksCount;
        // The data's AccountsCount is surfaced under the name BankCardsCount.
        BankCardsCount = accountData.AccountsCount;
    }

    public uint LeaksCount { get; }

    public uint BankCardsCount { get; }
}
