using NorveVia.Kis.UI.Common.ValueConverters;
using NorveVia.Kis.UI.SafeBanking.Service;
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
/// View model for <see cref="SafeBankingAddUrlPage"/>.
/// </summary>
public sealed class SafeBankingAddUrlViewModel: UrlViewModelBase {
    private readonly SafeBankingManager _safeBankingManager;

    /// <summary>
    /// Initializes a new instance of the <see cref="SafeBankingAddUrlViewModel"/> class.
    /// </summary>
    public SafeBankingAddUrlViewModel(SafeBankingManager safeBankingManager,
                                      BackNavigationService backNavigationService,
                                      ValidatorsFactory validatorsFactory) : base(address: null,
                                                                                  comment: null,
                                                                                  startAction: StartAction.Ask,
                                                                                  backNavigationService,
                                                                                  validatorsFactory) {
        // The base call starts a new entry with no address or comment and the Ask start
        // action.
        _safeBankingManager = safeBankingManager.EnsureArgumentIsNotNull();

        // Adding is enabled only while the entered address passes validation.
        AddCommand = new ObservableCommand(AddCommandHandler, () => IsAddressValid);
    }

    /// <summary>
    /// Command to add the URL.
    /// </summary>
    public ICommand AddCommand {
        get;
    }

    private void AddCommandHandler() {
        // The entry is stored first and the page is left afterwards. Swapping the order would
        // leave before saving.
        _safeBankingManager.AddUrl(Address, StartAction, Comment);
        _backNavigationService.GoBack();
    }
}
