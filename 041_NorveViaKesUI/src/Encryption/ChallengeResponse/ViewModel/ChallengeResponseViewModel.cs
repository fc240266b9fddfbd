/*
 * Drives the challenge list window. It keeps Items in step with the service's active challenges
 * and runs commands that save, send or remove selected challenges and activate a response file.
 * The constructor subscribes to the service's change event, creates the interaction requests and
 * commands, then fills Items once; each later change event refreshes the list. Selections arrive
 * as an ObservableCollection<object> command parameter that is filtered to ChallengeItem.
 * Activation asks the service for a result, clears the path on success and shows the result window
 * through the launcher.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.UI.Core.RelayCommand;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using System.Threading.Tasks;
using NorveVia.UI.Core.Events;

namespace NorveVia.Kes.UI.Encryption.ChallengeResponse.ViewModel
{
  public class ChallengeResponseViewModel : BaseViewModel
  {
    private readonly EncryptionViewLauncher _encryptionViewLauncher;
    private readonly ChallengeResponseService _challengeResponseService;
    private string _responseFilePath;

    public ChallengeResponseViewModel(ChallengeResponseService challengeResponseService, EncryptionViewLauncher encryptionViewLauncher)
    {
      Guard.ArgumentIsNotNull(challengeResponseService, null, "challengeResponseService");
      Guard.ArgumentIsNotNull(encryptionViewLauncher, null, "encryptionViewLauncher");

      _encryptionViewLauncher = encryptionViewLauncher;
      _challengeResponseService = challengeResponseService;
      // Wrap gets both the handler and a lambda that unsubscribes a given delegate from this same
      // event, which is what lets the wrapper detach itself later.
      _challengeResponseService.ActiveChallengeResponsesChanged += WeakEventHandler.Wrap(OnActiveChallengeResponsesChanged, eh => _challengeResponseService.ActiveChallengeResponsesChanged -= eh);
      
      InitInteractionRequests();
      InitCommands();
      // Items is created inside UpdateItems, so it stays null until this call; the browse
      // command's condition checks for that.
      UpdateItems();
    }

    public ICommand BrowseResponseFileCommand { get; private set; }
    public ICommand SaveChallengeItemCommand { get; private set; }
    public ICommand SendChallengeItemCommand { get; private set; }
    public ICommand RemoveChallengeItemsCommand { get; private set; }
    public ICommand ActivateResponseCommand { get; private set; }
    public BrowseFileOrFolderRequest OpenResponseFileInteraction { get; private set; }
    public BrowseFileOrFolderRequest SaveChallengeFileInteraction { get; private set; }
    public ObservableCollection<ChallengeItem> Items { get; private set; }
    
    public string ResponseFilePath
    {
      get
      {
        return _responseFilePath;
      }
      set
      {
        if (_responseFilePath == value) return;
        _responseFilePath = value;
        RaisePropertyChanged(nameof(ResponseFilePath));
      }
    }

    private void BrowseResponseFile()
    {
      OpenResponseFileInteraction.Raise(resultPath =>
      {
        // A null result leaves the current path unchanged.
        if (resultPath == null) return;
        ResponseFilePath = resultPath;
      });
    }
    
    private void SaveChallengeItem(ChallengeItem item)
    {
      SaveChallengeFileInteraction.Raise(resultPath =>
      {
        if (resultPath == null) return;
        _challengeResponseService.SaveChallengeToFile(item.Model, resultPath);
      });
    }

    private void SendChallengeItem(ChallengeItem item)
    {
      // Runs SendChallenge on a task, so the command returns without waiting for it.
      Task.Factory.StartNew(() => _challengeResponseService.SendChallenge(item.Model));
    }

    /// <summary>
    /// Items is not edited here; UpdateItems drops a row only once the service's list no longer
    /// holds that row's model.
    /// </summary>
    private void RemoveChallengeItems(System.Collections.Generic.IList<ChallengeItem> items)
    {
      foreach (var item in items)
      {
        _challengeResponseService.RemoveChallenge(item.Model);
      }
    }

    private void OnActiveChallengeResponsesChanged()
    {
      // The refresh goes through InUiAsync instead of running directly inside the event handler.
      InUiAsync(() => { UpdateItems(); });
    }

    /// <summary>
    /// Reconciles Items with the service list by model reference instead of rebuilding it. Models
    /// that are not yet wrapped are appended, and rows whose model is no longer listed are removed.
    /// For example, if Items wraps A and B and the service lists B and C, newItems is [C] and
    /// deletedItems is [row of A], which leaves B and C.
    /// </summary>
    private void UpdateItems()
    {
      if (Items == null)
      {
        Items = new ObservableCollection<ChallengeItem>();
      }

      var challengeResponseItems = _challengeResponseService.ActiveChallengeResponseItems;
      // Both lists are built with ToList before Items changes. Removing from Items while a
      // deferred Where query was still enumerating it would throw.
      var newItems = challengeResponseItems
        .Where(item => Items.None(i => i.Model == item))
        .ToList();
      var deletedItems = Items
        .Where(item => challengeResponseItems.None(i => i == item.Model))
        .ToList();

      foreach (var newItem in newItems)
      {
        Items.Add(new ChallengeItem(newItem));
      }
      foreach (var deleteItem in deletedItems)
      {
        Items.Remove(deleteItem);
      }
    }

    private void InitCommands()
    {
      // Browsing for a response file needs at least one listed challenge; activation needs a
      // non-empty path.
      BrowseResponseFileCommand = new RelayCommand(() => BrowseResponseFile(), () => Items != null && Items.Any());
      ActivateResponseCommand = new RelayCommand(() => ActivateResponse(), () => !string.IsNullOrEmpty(ResponseFilePath));
      // Save and send accept exactly one selected ChallengeItem. Entries that are not
      // ChallengeItem are ignored by OfType, and selecting two challenges makes the condition
      // false.
      SaveChallengeItemCommand = new RelayCommand<ObservableCollection<object>>(items => SaveChallengeItem(items.OfType<ChallengeItem>().FirstOrDefault()), 
        items => items != null && items.OfType<ChallengeItem>().Count() == 1);
      SendChallengeItemCommand = new RelayCommand<ObservableCollection<object>>(items => SendChallengeItem(items.OfType<ChallengeItem>().FirstOrDefault()),
        items => items != null && items.OfType<ChallengeItem>().Count() == 1);
      // Removal accepts a selection holding one or more ChallengeItem entries.
      RemoveChallengeItemsCommand = new RelayCommand<ObservableCollection<object>>(items => RemoveChallengeItems(items.OfType<ChallengeItem>().ToList()),
        items => items != null && items.OfType<ChallengeItem>().Any());
    }

    private void ActivateResponse()
    {
      // On success the path is cleared, so the activation command's condition turns false. On
      // failure the path is kept. The result window is shown in both cases.
      var result = _challengeResponseService.ActivateResponseFile(ResponseFilePath);
      if (result == ChallengeActivateResult.Successful)
      {
        ResponseFilePath = null;
      }
      _encryptionViewLauncher.ShowChallengeActivationResultWindow(result);
    }

    private void InitInteractionRequests()
    {
      OpenResponseFileInteraction = new BrowseFileOrFolderRequest();
      SaveChallengeFileInteraction = new BrowseFileOrFolderRequest();
    }
  }
}
