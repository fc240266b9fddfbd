/*
 * Exposes a native object as ITraceSettings through BaseProxy. Set, Get and SetCompression throw
 * the exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class TraceSettingsProxy : BaseProxy, ITraceSettings
  {
    /// <summary>
    /// Forwards both pointers.
    /// </summary>
    internal unsafe TraceSettingsProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
        /// <summary>
        /// The body never reads the given settings.
        /// </summary>
        global::NorveVia.Platform.NativeInterop.Eka.ResultCode global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ITraceSettings.Set(global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TraceSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// The ref settings keep the caller's value, since the throw comes before any write.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ITraceSettings.Get(ref global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.TraceSettings @settings) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// Throws whether enableCompression is true or false.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ITraceSettings.SetCompression(bool @enableCompression) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
