/*
 * Wraps a native object and its service locator as a managed ISettingsChanges through BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat.Vpn
{
  /// <inheritdoc/>
  internal class SettingsChangesProxy : BaseProxy, ISettingsChanges
  {
    internal unsafe SettingsChangesProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }

    /// <summary>
    /// OnSettingsChanges is an explicit member that throws the NativeObjectCall.Absent() exception.
    /// </summary>
    bool ISettingsChanges.OnSettingsChanges(SettingsChanges changes) => throw NativeObjectCall.Absent();
  }
}
