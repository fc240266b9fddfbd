/*
 * Binds the account checker interface to a native object and a service locator, both held by
 * BaseProxy. Each interface member is implemented explicitly, and each one throws the exception
 * built by NativeObjectCall.Absent. A call through the interface therefore ends in an exception
 * and no native call is made.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Serialization;
using NorveVia.Platform.NativeInterop.StructConversions;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
   // Proxy class for Interface eka.bl.usercheck.UserAccountsCompromiseChecker
   internal class UserAccountsCompromiseCheckerProxy : BaseProxy, Bl.UserAccountsCheck.IUserAccountsCompromiseChecker
   {
      /// <summary>
      /// Both pointers go to BaseProxy unchanged, and this class adds no state of its own.
      /// </summary>
      internal unsafe UserAccountsCompromiseCheckerProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }
        /// <summary>
        /// Explicit implementation, so it can be reached only through the interface type. The out
        /// parameter is never assigned because the body throws before returning.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IUserAccountsCompromiseChecker.CheckAccount(string @accountName, global::NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IUserAccountsCheckListener @listener, out global::NorveVia.Platform.NativeInterop.Eka.ICancellable @cancellable) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck.IUserAccountsCompromiseChecker.IsReliablyIdentifyingAccountName(string @accountName) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
   }
}
