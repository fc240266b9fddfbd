/*
 * Backs the claim dialog. The constructor reads the message object from the region context
 * parameters, and the Message property edits that message's body. Two commands handle sending and
 * cancelling. Sending first calls SendClaimToSc and, when that returns anything other than the
 * default ResultCode, falls back to SendClaimByMailAsync. Both commands end by setting
 * CloseWindowFlag, which is how this model tells the view to close.
 */
using System.Windows.Input;
using NorveVia.Kis.UI.Claim;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Core.Browser.Services;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Claim.ViewModel
{
  public sealed class ClaimViewModel : BaseViewModel
  {
    /// <summary>
    /// Serves as the key under which the message is read from the region context and as the
    /// change-notification name for Message, so renaming the property also changes that key.
    /// </summary>
    public const string MessageParameter = nameof(Message);

    public ClaimViewModel(IClaimSender claimSender, RegionContextParametersRetriever retriever)
    {
      Guard.ArgumentIsNotNull(claimSender, null, nameof(claimSender));
      Guard.ArgumentIsNotNull(retriever, null, nameof(retriever));
      _claimSender = claimSender;
      _message = retriever
        .ExtractParameter<NorveVia.Kis.UI.Claim.Message>(MessageParameter);
      SendComplaintCommand = new DelegateCommand(() =>
      {
        var result = claimSender.SendClaimToSc(_message);
        // The default ResultCode counts as success; any other code starts the mail fallback, which
        // is not awaited here.
        if (result != default(ResultCode))
        {
          claimSender.SendClaimByMailAsync(_message);
        }
        CloseWindowFlag = true;
      });
      CancelSendingComplaintCommand = new DelegateCommand(() => CloseWindowFlag = true);
    }

    public string Message
    {
      get { return _message.Body; }
      set
      {
        _message.Body = value;
        RaisePropertyChanged(MessageParameter);
      }
    }

    public bool CloseWindowFlag
    {
      get { return _closeWindowFlag; }
      private set
      {
        _closeWindowFlag = value;
        RaisePropertyChanged(nameof(CloseWindowFlag));
      }
    }

    public ICommand SendComplaintCommand { get; private set; }

    public ICommand CancelSendingComplaintCommand { get; private set; }

    private readonly IClaimSender _claimSender;
    private readonly NorveVia.Kis.UI.Claim.Message _message;
    private bool _closeWindowFlag;
  }
}
