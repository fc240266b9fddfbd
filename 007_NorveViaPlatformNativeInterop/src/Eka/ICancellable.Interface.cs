/*
 * Interface tagged with a numeric Id whose only member, Cancel, returns a ResultCode.
 */
namespace NorveVia.Platform.NativeInterop.Eka
{
    [Details.Interface(Id = 0xBB80B917)]
    public interface ICancellable : NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface
    {
        ResultCode Cancel();
    }
}
