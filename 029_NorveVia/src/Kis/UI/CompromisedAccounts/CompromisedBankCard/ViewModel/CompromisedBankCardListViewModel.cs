/*
 * Shows the stored bank cards that are under regular checking as a list of overview items and
 * keeps that list in step with removals and checks. The card list is read once from storage at
 * construction and kept as the working copy. UpdateBankCards sorts that copy and rebuilds the
 * whole overview collection from it. Each overview gets this instance as its controller, which
 * exposes OnCheckComplete and Remove, and the Check All command stays disabled while any overview
 * is loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.Services;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel.Factories;
using NorveVia.Kis.UI.CompromisedAccounts.CompromisedPhoneNumber.ViewModel;
using NorveVia.Kis.UI.CompromisedAccounts.Service;
using NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.CompromisedAccounts.CompromisedBankCard.ViewModel
{
  public sealed class CompromisedBankCardListViewModel : 
    BaseViewModel,
    IBankCardOverviewListController
  {
    private static readonly ComponentTracer Tracer = ComponentTracer.Get("CompromisedBankCard");
    private bool _isBankCardsListEmpty;
    /// <summary>
    /// Working list from storage; it is sorted in place and edited by OnCheckComplete and Remove.
    /// </summary>
    private readonly List<DetectedCompromisedAccountData> _detectedBankCards;
    private readonly CompromisedAccountsDataComparer _accountsDataComparer;
    private readonly BankCardOverviewViewModelFactory _bankCardOverviewFactory;
    private readonly ICompromisedBankCardStorageService _storageService;

    public CompromisedBankCardListViewModel(
      ICompromisedBankCardStorageService storageService,
      CompromisedAccountsDataComparer accountsDataComparer,
      BankCardOverviewViewModelFactory bankCardOverviewFactory)
    {
      this._storageService = Guard.EnsureArgumentIsNotNull<ICompromisedBankCardStorageService>(storageService, nameof (storageService));
      this._accountsDataComparer = Guard.EnsureArgumentIsNotNull<CompromisedAccountsDataComparer>(accountsDataComparer, nameof (accountsDataComparer));
      this._bankCardOverviewFactory = Guard.EnsureArgumentIsNotNull<BankCardOverviewViewModelFactory>(bankCardOverviewFactory, nameof (bankCardOverviewFactory));
      this.CheckAllCommand = new DelegateCommand((Action) (() => this.CheckAll()), (Func<bool>) (() => this.CanCheckAll()));
      this._detectedBankCards = this._storageService.GetBankCards();
      // A null list from storage fails here, before UpdateBankCards would use it.
      Guard.ArgumentIsNotNull(this._detectedBankCards, "_detectedBankCards");
      this.UpdateBankCards();
    }

    public DelegateCommand CheckAllCommand { get; }

    /// <summary>
    /// Replaced as a whole on each rebuild, and the private setter raises nothing, so
    /// UpdateBankCards raises the change itself.
    /// </summary>
    public ObservableCollection<BankCardOverview> BankCardOverviews { get; private set; }

    public bool IsBankCardListEmpty
    {
      get => this._isBankCardsListEmpty;
      set => this.SetProperty(ref this._isBankCardsListEmpty, value);
    }

    private void UpdateBankCards()
    {
      List<DetectedCompromisedAccountData> breachReadData = this._detectedBankCards;
      // Sorts the shared list in place, since breachReadData is the same list. OrderBy below is
      // stable, so two entries with the same Login keep the comparer's order.
      this._detectedBankCards.Sort((IComparer<DetectedCompromisedAccountData>) this._accountsDataComparer);
      // Only entries that pass the regular-check filter become overviews, so a filtered-out card
      // stays in the working list but is not shown.
      this.BankCardOverviews = new ObservableCollection<BankCardOverview>(((IEnumerable<DetectedCompromisedAccountData>) ((IEnumerable<DetectedCompromisedAccountData>) breachReadData).OrderBy<DetectedCompromisedAccountData, string>((Func<DetectedCompromisedAccountData, string>) (accountData => accountData.Login))).Where<DetectedCompromisedAccountData>(new Func<DetectedCompromisedAccountData, bool>(CompromisedOverviewFilters.RegularCheckAccountData)).Select<DetectedCompromisedAccountData, BankCardOverview>((Func<DetectedCompromisedAccountData, BankCardOverview>) (accountData => this._bankCardOverviewFactory.Create(accountData, (IBankCardOverviewListController) this))));
      // Emptiness is judged after filtering, so a non-empty stored list with no regular-check
      // entries still reports an empty list.
      this.IsBankCardListEmpty = this.BankCardOverviews.IsEmpty();
      this.RaisePropertyChanged("BankCardOverviews");
    }

    public void OnCheckComplete(
      BankCardOverview vm,
      DetectedCompromisedAccountData oldData,
      DetectedCompromisedAccountData newData)
    {
      // Compares references: an equal but separate new object still replaces the old one, while
      // the same instance leaves the list untouched. The replacement is appended and the overviews
      // are not rebuilt here.
      if ((object) oldData != (object) newData)
      {
        this._detectedBankCards.Remove(oldData);
        this._detectedBankCards.Add(newData);
      }
      // Called after every completed check so CanCheckAll is evaluated again.
      this.CheckAllCommand.RaiseCanExecuteChanged();
    }

    public void Remove(BankCardOverview bankCardOverview)
    {
      // The group is cleared on the data object itself. The card is then removed locally and its
      // regular check unset in storage by login, before the list is rebuilt.
      bankCardOverview.BreachData.CheckGroup = UserAccountCheckGroup.None;
      this._detectedBankCards.Remove(bankCardOverview.BreachData);
      this._storageService.UnsetRegularCheck(bankCardOverview.Login, UserLoginType.BankCard);
      this.UpdateBankCards();
    }

    private void CheckAll()
    {
      CompromisedBankCardListViewModel.Tracer.TraceInformation("Started checking all bank cards");
      this.BankCardOverviews.ForEach<BankCardOverview>((Action<BankCardOverview>) (vm => vm.Check()));
      // Re-evaluates CanCheckAll after all checks have started, so the command follows the
      // overviews' IsLoading.
      this.CheckAllCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// True for an empty list; false while any overview reports IsLoading.
    /// </summary>
    private bool CanCheckAll() => !this.BankCardOverviews.Any<BankCardOverview>((Func<BankCardOverview, bool>) (vm => vm.IsLoading));
  }
}
