/*
 * Holds one challenge activation result for a view and derives a success flag from it.
 */
using NorveVia.Kes.UI.Services.Encryption;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Encryption.ChallengeResponse.ViewModel
{
  public class ChallengeActivationResultViewModel : BaseViewModel
  {
    private ChallengeActivateResult _activationResult;

    public ChallengeActivationResultViewModel(ChallengeActivateResult activateResult)
    {
      ActivationResult = activateResult;
    }

    public bool IsActivated
    {
      get { return ActivationResult == ChallengeActivateResult.Successful; }
    }

    public ChallengeActivateResult ActivationResult
    {
      get { return _activationResult; }
      set
      {
        if (_activationResult == value) return;
        _activationResult = value;
        RaisePropertyChanged(nameof(ActivationResult));
        // IsActivated has no field or setter of its own, so its change must be announced whenever
        // ActivationResult changes.
        RaisePropertyChanged(nameof(IsActivated));
      }
    }
  }
}
