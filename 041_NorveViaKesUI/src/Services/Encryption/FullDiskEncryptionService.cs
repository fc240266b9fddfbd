/*
 * Listens for full-disk encryption password-change requests and, when the current user is one of
 * the listed recipients, opens the password request view through the UI executor. The constructor
 * stores its dependencies and defers reading the current user's SID until the first event arrives.
 * Subscribe must be called before any event is handled, and each extra call attaches the handler
 * again. The handler matches users by SID and logs both the show and the skip outcome.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using NorveVia.Platform.NativeInterop.Eka.Product.DiskEncryption.Facade;
using NorveVia.Platform.NativeInterop.Eka.Product.EncryptionCommon;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Guards;


namespace NorveVia.Kes.UI.Services.Encryption
{
  public sealed class FullDiskEncryptionService
  {
    public FullDiskEncryptionService(
      FdePasswordRequestEventsSubscription fdePasswordRequestEvents,
      IIdentityProvider identityProvider,
      EncryptionViewLauncher encryptionViewLauncher)
    {
      Guard.ArgumentIsNotNull( fdePasswordRequestEvents, nameof( fdePasswordRequestEvents ) );
      Guard.ArgumentIsNotNull( identityProvider, nameof( identityProvider ) );
      Guard.ArgumentIsNotNull( encryptionViewLauncher, nameof( encryptionViewLauncher ) );

      _fdePasswordRequestEvents = fdePasswordRequestEvents;
      _encryptionViewLauncher = encryptionViewLauncher;

      // The SID provider runs once, on the first read of Value inside the handler, and the result
      // is cached for every later event.
      _userId = new Lazy<string>( identityProvider.CurrentUserSid );

      _tracer = ComponentTracer.Get( "EncryptedArchive", this );
    }


    public void Subscribe()
    {
      _tracer.TraceInformation( $"Subscribe to event" );

      _fdePasswordRequestEvents.OnPasswordChangeRequiredEvent += OnPasswordChangeRequired;
    }


    private void OnPasswordChangeRequired(IList<UserInfo> users, PasswordComplexitySettings passwordComplexity)
    {
      _tracer.TraceInformation( $"Password Change Required event received. Users: {string.Join( ", ", users.Select( u => u.Name + " - " + u.Sid ) )}" );

      // SIDs that differ only in letter case still match; if the list holds duplicates the first
      // wins, and an empty list or no match yields null.
      var currentUserInfo = users.FirstOrDefault( u => string.Equals( u.Sid, _userId.Value, StringComparison.OrdinalIgnoreCase ) );
      if( currentUserInfo != null )
      {
        _tracer.TraceInformation( $"Show Fde Password Request for current user: {currentUserInfo.Name} - {currentUserInfo.Sid}" );

        // Posted asynchronously to the UI, so the handler returns without waiting for the view to
        // open or close.
        Executers.InUiAsync( () => _encryptionViewLauncher.ShowFdePasswordRequest( currentUserInfo, passwordComplexity ) );
      }
      else
      {
        _tracer.TraceInformation( $"Don't show Fde Password Request. Current user {_userId.Value} is not a recipient for this event. They are: {string.Join( ", ", users.Select( u => u.Sid ) )}" );
      }
    }


    #region dependencies

    private readonly FdePasswordRequestEventsSubscription _fdePasswordRequestEvents;
    private readonly EncryptionViewLauncher _encryptionViewLauncher;

    private readonly Lazy<string> _userId;
    private readonly ComponentTracer _tracer;

    #endregion
  }
}
