/*
 * Wraps a native object pointer and service locator as an IUserAccountsCompromiseChecker2 proxy;
 * the constructor only forwards both to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
  internal partial class UserAccountsCompromiseChecker2Proxy : BaseProxy, IUserAccountsCompromiseChecker2
  {
      internal unsafe UserAccountsCompromiseChecker2Proxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

  }
}
