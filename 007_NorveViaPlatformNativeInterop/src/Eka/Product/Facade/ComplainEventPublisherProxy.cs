/*
 * Wraps a native object as IComplainEventPublisher through BaseProxy. SendToSC throws the
 * exception from NativeObjectCall.Absent().
 */
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade
{
  // Auto-generated code is not under our control.
  #pragma warning disable 1591, 419

  internal class ComplainEventPublisherProxy : BaseProxy, IComplainEventPublisher
  {
    internal unsafe ComplainEventPublisherProxy( NativeLayouts.IObject* @object, NativeLayouts.IServiceLocator* serviceLocator ) : base( @object, serviceLocator )
    {
    }
    /// <summary>
    /// The body reads neither record nor body; the caller gets the throw instead of a ResultCode.
    /// </summary>
    ResultCode IComplainEventPublisher.SendToSC( EkaStruct record, string body ) => throw NativeObjectCall.Absent();
  }

  #pragma warning restore 1591, 419
}
