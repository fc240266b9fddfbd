/*
 * Declares the managed contract for a native account checker, bound by the hex id in the
 * attribute. CheckAccount takes an account name and a listener and hands back a cancellable
 * through an out parameter. The second member answers a yes or no question about a name.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
   // Interface eka.bl.usercheck.UserAccountsCompromiseChecker Id:FB72405E
   [Interface(Id = 0xFB72405E)]
   public interface IUserAccountsCompromiseChecker: UI.Framework.Eka.NativeServices.IUnknownInterface, IDisposable
   {
      ResultCode CheckAccount(String accountName, Bl.UserAccountsCheck.IUserAccountsCheckListener listener, [Out] out Eka.ICancellable cancellable);
      /// <summary>
      /// U1 marshals the boolean result as a single byte.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      Boolean IsReliablyIdentifyingAccountName(String accountName);
   }
}
