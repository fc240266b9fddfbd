/*
 * Edits an existing Safe Banking URL entry. The constructor seeds the base view model with the
 * entry's address, comment and start action. SaveCommand stays disabled until the address is valid
 * and something has changed. Saving passes the entry's original UrlSettings together with the
 * edited values to SafeBankingManager, then navigates back.
 */
using NorveVia.Kis.UI.Common.ValueConverters;
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.SafeBanking.UrlList.Model;
using NorveVia.Kis.UI.SafeBanking.UrlList.View;
using NorveVia.Kis.UI.Visuals.Controls.EditableElementsList;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking;
using NorveVia.UI.Common.Services;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using System.Windows.Input;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel;

/// <summary>
/// View model for <see cref="SafeBankingEditUrlPage"/>.
/// </summary>
public sealed class SafeBankingEditUrlViewModel: UrlViewModelBase {
    private readonly SafeBankingManager _safeBankingManager;
    /// <summary>
    /// Kept only so that saving can hand the manager the entry's UrlSettings; the editable values
    /// themselves live in the base class properties.
    /// </summary>
    private readonly UrlInfo _urlInfo;

    /// <summary>
    /// Initializes a new instance of the <see cref="SafeBankingEditUrlViewModel"/> class.
    /// </summary>
    public SafeBankingEditUrlViewModel(UrlInfo urlInfo,
                                       SafeBankingManager safeBankingManager,
                                       BackNavigationService backNavigationService,
                                       ValidatorsFactory validatorsFactory) : base(urlInfo.EnsureArgumentIsNotNull().Url,
                                                                                   urlInfo.Comment,
                                                                                   urlInfo.StartAction,
                                                                                   backNavigationService,
                                                                                   validatorsFactory) {
        _safeBankingManager = safeBankingManager.EnsureArgumentIsNotNull();
        _urlInfo = urlInfo;

        // Both conditions come from the base class, so an unchanged entry cannot be saved even
        // when its address is valid.
        SaveCommand = new ObservableCommand(SaveCommandHandler, () => IsAddressValid && HasChanges);
    }

    /// <summary>
    /// Command to save the changes.
    /// </summary>
    public ICommand SaveCommand {
        get;
    }

    private void SaveCommandHandler() {
        // The stored settings go with the current Address, StartAction and Comment, so every
        // edited field is written in one call.
        _safeBankingManager.UpdateUrl(_urlInfo.UrlSettings, Address, StartAction, Comment);
        // Navigation happens only after UpdateUrl returns, so the page closes once the update call
        // has been made.
        _backNavigationService.GoBack();
    }
}
