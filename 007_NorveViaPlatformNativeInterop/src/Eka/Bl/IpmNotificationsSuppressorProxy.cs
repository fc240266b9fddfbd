/*
 * Wraps a native object pointer and service locator as an IIpmNotificationsSuppressor proxy; the
 * constructor only forwards both to BaseProxy.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Numerics;
using System.Diagnostics.CodeAnalysis;
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
  internal partial class IpmNotificationsSuppressorProxy : BaseProxy, IIpmNotificationsSuppressor
  {
      internal unsafe IpmNotificationsSuppressorProxy (NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator) : base(@object, serviceLocator)
      {
      }

  }
}
