/*
 * Presents a native object and its service locator as a managed IEnvironment, holding both through
 * BaseProxy.
 */
using System.Diagnostics.CodeAnalysis;

using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
  /// <inheritdoc/>
  internal class EnvironmentProxy : BaseProxy, IEnvironment
  {
    internal unsafe EnvironmentProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
      : base(@object, serviceLocator)
    {
    }
        /// <summary>
        /// ExpandEnvironmentVars throws the NativeObjectCall.Absent() exception before reading
        /// name, so value keeps whatever the caller passed.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.Ksde.IEnvironment.ExpandEnvironmentVars(string @name, ref string @value) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
