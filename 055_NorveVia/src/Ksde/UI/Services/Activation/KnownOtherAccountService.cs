/*
 * Tracks a request for an account looked up by activation code. RequestOtherAccount marks the
 * state Processing, clears the last account and forwards the code to the provider. The subscribed
 * event handler then stores the returned account, marks the state Completed and raises
 * KnownOtherAccountRequestComplete with the account.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Ksde.UI.Services.Activation
{
  public sealed class KnownOtherAccountService
  {
    private readonly KnownOtherAccountEventsSubscription _knownOtherAccountEventsSubscription;
    private readonly IKnownOtherAccountProvider          _knownOtherAccountProvider;

    public event EventHandler<string> KnownOtherAccountRequestComplete;

    /// <summary>
    /// Null until the first event arrives, and reset to null by each new request.
    /// </summary>
    public string LastKnownOtherAccount { get; private set; } = null;
    public RequestKnownOtherAccountState KnownOtherAccountRequestState { get; private set; } = RequestKnownOtherAccountState.None;

    public KnownOtherAccountService(
     KnownOtherAccountEventsSubscription knownOtherAccountEventsSubscription,
     IKnownOtherAccountProvider          knownOtherAccountProvider)
    {
      _knownOtherAccountEventsSubscription
       = Guard.EnsureArgumentIsNotNull(knownOtherAccountEventsSubscription);
      _knownOtherAccountProvider
       = Guard.EnsureArgumentIsNotNull(knownOtherAccountProvider);

      _knownOtherAccountEventsSubscription.OnKnownOtherAccountEvent += OnKnownOtherAccountEvent;
    }

    /// <summary>
    /// A new request discards the previous result; whichever event arrives next overwrites the
    /// account and state, whatever request it answers.
    /// </summary>
    public void RequestOtherAccount(string activationCode)
    {
      KnownOtherAccountRequestState = RequestKnownOtherAccountState.Processing;
      LastKnownOtherAccount         = null;
      _knownOtherAccountProvider.RequestOtherAccountByCodeActivation(activationCode);
    }

    /// <summary>
    /// State and account are updated before the event is raised, so subscribers that read the
    /// properties see the completed values.
    /// </summary>
    private void OnKnownOtherAccountEvent(string account)
    {
      LastKnownOtherAccount = account;
      KnownOtherAccountRequestState = RequestKnownOtherAccountState.Completed;
      KnownOtherAccountRequestComplete?.Invoke(this, account);
    }
  }
}
