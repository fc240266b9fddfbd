/*
 * Prompts for Windows credentials with the system credential dialog and accepts them only for a
 * member of the local Administrators group. GetCredentials loops: it shows the prompt, unpacks the
 * returned buffer into user name, domain and password, then checks them with
 * IsLoginLocalAdministrator. That check performs a network logon and inspects the resulting
 * token's roles. On rejection, the prompt is shown again with the previous buffer, the failure
 * code and a prefixed explanation. On success it returns a NetworkCredential, and on cancel or API
 * failure it returns null; credential buffers are zeroed before release.
 */
using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.SafeHandles;

namespace NorveVia.UI.Core.Security
{
  public static class WindowsCredentials
  {
    /// <summary>
    /// Mirrors the native CREDUI_INFO layout. cbSize must hold the marshalled size before the
    /// prompt call.
    /// </summary>
    [StructLayout( LayoutKind.Sequential, CharSet = CharSet.Auto )]
    private struct CREDUI_INFO
    {
      public int cbSize;
      public IntPtr hwndParent;
      public string pszMessageText;
      public string pszCaptionText;
      public IntPtr hbmBanner;
    }

    /// <summary>
    /// Codes are used in three ways here: GetCredentials passes one back into the prompt as
    /// authError and picks a message by it. LogonUser failures are cast into this type even when
    /// their value is not listed, and such values fall to the default message.
    /// </summary>
    public enum Win32Error : int
    {
      Success = 0,
      PasswordIncorrect = 1326,
      UserAccountRestriction = 1327,
      IsNotAdmin = 5,
    }

    private enum CRED_PACK
    {
      None = 0,
      PROTECTED_CREDENTIALS = 1,
      WOW_BUFFER = 2,
      GENERIC_CREDENTIALS = 4,
      ID_PROVIDER_CREDENTIALS = 8,
    }

    /// <summary>
    /// The password is written into caller-allocated unmanaged memory rather than a StringBuilder,
    /// so that memory can be zeroed after it is copied.
    /// </summary>
    [DllImport( "credui.dll", EntryPoint = "CredUnPackAuthenticationBuffer", CharSet = CharSet.Unicode, SetLastError = true )]
    private static extern bool CredUnPackAuthenticationBuffer(
      CRED_PACK dwFlags,
      IntPtr pAuthBuffer,
      uint cbAuthBuffer,
      StringBuilder pszUserName,
      ref int pcchMaxUserName,
      StringBuilder pszDomainName,
      ref int pcchMaxDomainame,
      IntPtr pszPassword,
      ref int pcchMaxPassword );

    [ DllImport( "credui.dll", CharSet = CharSet.Auto ) ]
    private static extern int CredUIPromptForWindowsCredentials(
      ref CREDUI_INFO notUsedHere,
      Win32Error authError,
      ref uint authPackage,
      IntPtr inAuthBuffer,
      uint inAuthBufferSize,
      out IntPtr refOutAuthBuffer,
      out uint refOutAuthBufferSize,
      ref bool fSave,
      CredUiWinSecure flags );

    [Flags]
    private enum CredUiWinSecure : uint
    {
      Generic = 0x1,
      Checkbox = 0x2,
      AuthpackageOnly = 0x10,
      InCredOnly = 0x20,
      EnumerateAdmins = 0x100,
      EnumerateCurrentUser = 0x200,
      SecurePrompt = 0x1000,
      PrePrompting = 0x2000,
      NotPackAadAuthority = 0x40000,
      Pack32Wow = 0x10000000,
      WindowsHello = 0x80000000,
    }

    private const int CREDUI_MAX_USERNAME_LENGTH = 513;
    private const int CREDUI_MAX_DOMAIN_TARGET_LENGTH = 337;
    private const int CREDUI_MAX_PASSWORD_LENGTH = 256;
    private const int ERROR_CANCELLED = 1223;

    [DllImport( "advapi32.dll", EntryPoint = "LogonUser", CharSet = CharSet.Unicode, SetLastError = true )]
    private static extern bool LogonUser(
      string lpszUsername,
      string lpszDomain,
      IntPtr lpszPassword,
      Logon32 dwLogonType,
      int dwLogonProvider,
      out SafeTokenHandle phToken );

    private enum Logon32
    {
      Interactive = 2,
      Network = 3,
      Batch = 4,
    }

    private static readonly ComponentTracer _tracer = ComponentTracer.Get( "WindowsCredentials" );

    public static NetworkCredential GetCredentials( Window parent, string caption, string message,
      string incorrectPasswordMessage, string userIsNotLcalAdminMessage, string userAccountRestrictionMessage )
    {
      Win32Error dwLastError = Win32Error.Success;
      IntPtr rawBufferPtr = IntPtr.Zero;
      uint rawBufferSize = 0;


      // EnsureHandle creates the window handle even if the window has not been shown, so the
      // dialog can be parented. A null parent leaves the dialog unowned.
      IntPtr parentWindowHandle = parent != null ? new WindowInteropHelper( parent ).EnsureHandle() : IntPtr.Zero;
      var credui = new CREDUI_INFO() { hwndParent = parentWindowHandle, pszCaptionText = caption, pszMessageText = message };
      credui.cbSize = Marshal.SizeOf( credui );

      while (true)
      {
        uint authPackage = 0;
        bool save = false;

        // Buffers and capacities are recreated on each attempt because the unpack call writes
        // actual lengths back through the ref counts.
        var userName = new StringBuilder( CREDUI_MAX_USERNAME_LENGTH + 1 );
        int userNameLength = CREDUI_MAX_USERNAME_LENGTH;
        var domain = new StringBuilder( CREDUI_MAX_DOMAIN_TARGET_LENGTH );
        int domainLength = CREDUI_MAX_DOMAIN_TARGET_LENGTH;
        int passwordLength = CREDUI_MAX_PASSWORD_LENGTH;

        // On retries, rawBufferPtr holds the previous attempt's output, so the dialog is
        // pre-filled, and dwLastError carries the logon failure code into the dialog.
        int err = CredUIPromptForWindowsCredentials( ref credui, dwLastError, ref authPackage,
          rawBufferPtr, rawBufferSize, out var outCredBuffer, out var outCredBufSize, ref save, CredUiWinSecure.EnumerateAdmins );
        // The previous buffer is wiped and freed right after the call. The new output buffer then
        // takes its place and stays owned by this loop until a return path releases it.
        if (rawBufferPtr != IntPtr.Zero)
        {
          SecureZeroMemory( rawBufferPtr, rawBufferSize );
          Marshal.FreeCoTaskMem( rawBufferPtr );
        }
        rawBufferPtr = outCredBuffer;
        rawBufferSize = outCredBufSize;
        // A nonzero result covers both a cancelled prompt and a failure. Either way the method
        // returns null; the returned code is logged unless the prompt was cancelled.
        if (err != 0)
        {
          if (err != ERROR_CANCELLED)
            _tracer.TraceError( $"CredUIPromptForWindowsCredentials failed: {new Win32Exception( err ).Message} ({err})" );
          return null;
        }

        // Two bytes per UTF-16 character, sized for the maximum password length.
        IntPtr passwordPtr = Marshal.AllocCoTaskMem( passwordLength * 2 );
        Guard.Assert( passwordPtr != IntPtr.Zero );

        // Unpacks the prompt output into user name, domain and a plain password in passwordPtr, so
        // they can be passed on to LogonUser.
        bool success = CredUnPackAuthenticationBuffer( CRED_PACK.PROTECTED_CREDENTIALS, rawBufferPtr, rawBufferSize,
          userName, ref userNameLength, domain, ref domainLength, passwordPtr, ref passwordLength );

        if (!success)
        {
          _tracer.TraceError( $"CredUnPackAuthenticationBuffer failed: {new Win32Exception( Marshal.GetLastWin32Error() ).Message}" );

          if (passwordPtr != IntPtr.Zero)
            Marshal.ZeroFreeCoTaskMemUnicode( passwordPtr );

          if (rawBufferPtr != IntPtr.Zero)
          {
            SecureZeroMemory( rawBufferPtr, rawBufferSize );
            Marshal.FreeCoTaskMem( rawBufferPtr );
          }

          return null;
        }

        // ToSecureString zeroes and frees passwordPtr after copying it, so the SecureString is the
        // only copy of the password kept.
        var securePassword = ToSecureString( passwordPtr, passwordLength );

        string retUserName = userName.ToString();
        string retDomainName = domain.ToString();

        // The result decides whether to return, and on rejection it becomes the error passed to
        // the next prompt.
        dwLastError = IsLoginLocalAdministrator( retUserName, retDomainName, securePassword );
        switch (dwLastError)
        {
          case Win32Error.Success:
            if (rawBufferPtr != IntPtr.Zero)
            {
              SecureZeroMemory( rawBufferPtr, rawBufferSize );
              Marshal.FreeCoTaskMem( rawBufferPtr );
            }
            return new NetworkCredential() { UserName = retUserName, Domain = retDomainName, SecurePassword = securePassword };

          case Win32Error.PasswordIncorrect:
            // For example, with message "Enter admin credentials", the next prompt shows the
            // incorrect-password text, a blank line, then "Enter admin credentials".
            credui.pszMessageText = string.Concat( incorrectPasswordMessage, Environment.NewLine, Environment.NewLine, message );
            break;

          case Win32Error.UserAccountRestriction:
            credui.pszMessageText = string.Concat( userAccountRestrictionMessage, Environment.NewLine, Environment.NewLine, message );
            break;

          case Win32Error.IsNotAdmin:
            credui.pszMessageText = string.Concat( userIsNotLcalAdminMessage, Environment.NewLine, Environment.NewLine, message );
            break;

          default:
            // Any other code resets the text to the original message, but the code is still passed
            // to the next prompt.
            credui.pszMessageText = message;
            break;
        }
      }
    }

    /// <summary>
    /// Returns Success only when a network logon with these credentials succeeds and the token's
    /// user is in the built-in Administrators role. A failed logon returns its last Win32 error,
    /// and a thrown exception is logged and reported as IsNotAdmin.
    /// </summary>
    public static Win32Error IsLoginLocalAdministrator( string userName, string domainName, SecureString password )
    {
      var derivedParts = userName.Split( '\\' );
      if (derivedParts.Length == 2)
      {
        userName = derivedParts[1];
        if (string.IsNullOrEmpty( domainName ))
          domainName = derivedParts[0];
      }
      try
      {
        IntPtr passwordPtr = Marshal.SecureStringToGlobalAllocUnicode( password );
        // A network logon validates the password and yields a token without an interactive
        // session. The unmanaged copy of the password is zeroed and freed right after the call.
        bool returnValue = LogonUser( userName, domainName, passwordPtr, Logon32.Network, 0, out var tokenHandle );
        Marshal.ZeroFreeGlobalAllocUnicode( passwordPtr );
        if (!returnValue)
          return (Win32Error)Marshal.GetLastWin32Error();

        using (tokenHandle)
        using (var userIdentity = new WindowsIdentity( tokenHandle.DangerousGetHandle() ))
        {
          var principal = new WindowsPrincipal( userIdentity );
          return principal.IsInRole( WindowsBuiltInRole.Administrator ) ? Win32Error.Success : Win32Error.IsNotAdmin;
        }
      }
      catch (Exception exception)
      {
        _tracer.TraceError( "Exception occurred. " + exception.Message );
      }
      return Win32Error.IsNotAdmin;
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static unsafe void SecureZeroMemory( IntPtr intPtr, uint length )
    {
      SecureZeroMemory( (byte*)intPtr.ToPointer(), length );
    }

    [MethodImpl( MethodImplOptions.AggressiveInlining )]
    public static unsafe void SecureZeroMemory( byte* ptr, uint length )
    {
      // Writes zero to each of length bytes. Callers pass the buffer size reported by the prompt.
      for (uint i = 0; i < length; i++)
        ptr[i] = 0;
    }

    internal static SecureString ToSecureString( IntPtr passwordPtr, int length )
    {
      Guard.Assert( passwordPtr != IntPtr.Zero );

      var secureString = new SecureString();

      // Reads length UTF-16 code units at two-byte steps; length is the count the unpack call
      // wrote back into passwordLength.
      for (int i = 0; i < length; i++)
        secureString.AppendChar( (char)Marshal.ReadInt16( passwordPtr, i * 2 ) );
      secureString.MakeReadOnly();

      Marshal.ZeroFreeCoTaskMemUnicode( passwordPtr );
      return secureString;
    }
  }
}
