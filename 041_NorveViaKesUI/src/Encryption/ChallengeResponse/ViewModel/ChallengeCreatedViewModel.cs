/*
 * Presents one challenge, looked up by id among the service's active items, and offers to save it
 * to a file or send it. The constructor resolves the ChallengeModel once, and every display
 * property reads straight from that model. Saving raises a file-browse interaction whose callback
 * writes the file only when a path comes back. Sending runs the service call on a task, so the
 * command returns at once.
 */
using System.Collections.Generic;
using System.Windows.Input;
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Interactivity;
using System.Threading.Tasks;

namespace NorveVia.Kes.UI.Encryption.ChallengeResponse.ViewModel
{
  public class ChallengeCreatedViewModel : BaseViewModel
  {
    private readonly ChallengeResponseService _challengeResponseService;
    private readonly ChallengeModel _challengeModel;

    public ChallengeCreatedViewModel(ChallengeResponseService challengeResponseService, ulong challengeUniqueId)
    {
      Guard.ArgumentIsNotNull(challengeResponseService, null, "challengeResponseService");

      _challengeResponseService = challengeResponseService;
      // The lookup happens only here, so later changes to the service's list do not change which
      // model this view model shows.
      _challengeModel = _challengeResponseService.ActiveChallengeResponseItems.GuardedSingle(i => i.Id == challengeUniqueId);

      SaveChallengeFileInteraction = new BrowseFileOrFolderRequest();

      SaveChallengeCommand = new DelegateCommand(SaveChallenge);
      SendChallengeCommand = new DelegateCommand(SendChallenge);
    }

    public ICommand SaveChallengeCommand { get; private set; }
    public ICommand SendChallengeCommand { get; private set; }
    public BrowseFileOrFolderRequest SaveChallengeFileInteraction { get; private set; }
    public ChallengeEncryptionType EncryptionType
    {
      get { return _challengeModel.Type; }
    }
    public IList<string> EncryptedFiles
    {
      get { return _challengeModel.EncryptedFiles; }
    }
    public string DeviceName
    {
      get { return _challengeModel.DeviceFriendlyName; }
    }
    public string ChallengeFileName
    {
      get { return _challengeModel.DefaultSaveFileName; }
    }
    public string UserSid => _challengeModel.UserSid;
    public bool HasUserSid => UserSid.IsNotNullOrWhiteSpace();

    private void SendChallenge()
    {
      // The task is started and not awaited, so the command returns without waiting for
      // SendChallenge to finish.
      Task.Factory.StartNew(() => _challengeResponseService.SendChallenge(_challengeModel));
    }

    private void SaveChallenge()
    {
      SaveChallengeFileInteraction.Raise(resultPath =>
      {
        // A null path ends the callback without calling the service, so nothing is written.
        if (resultPath == null) return;
        _challengeResponseService.SaveChallengeToFile(_challengeModel, resultPath);
      });
    }
  }
}
