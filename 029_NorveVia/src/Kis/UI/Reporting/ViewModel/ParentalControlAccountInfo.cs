/*
 * Presents a parental-control account to the report view as its display name plus a command that
 * runs the supplied action; both arguments are checked for null first.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.ParentalControl.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Reporting.ViewModel;

public class ParentalControlAccountInfo
{
    public ParentalControlAccountInfo(AccountInfo accountInfo, Action showAccount)
    {
        Guard.ArgumentIsNotNull(accountInfo);
        Guard.ArgumentIsNotNull(showAccount);

        Name = accountInfo.UserDisplayName;

        ShowAccount = new DelegateCommand(showAccount);
    }

    public string Name { get; private set; }

    public ICommand ShowAccount { get; private set; }
}
