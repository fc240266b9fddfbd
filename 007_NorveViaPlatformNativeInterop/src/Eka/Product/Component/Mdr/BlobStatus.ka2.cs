// The status of an Mdr blob, which BlobInfo reads as a 32-bit int and casts without a check. Its callers name
// no value, so none is declared here (the way the interop's other bare native enums stand).
namespace NorveVia.Platform.NativeInterop.Eka.Product.Component.Mdr
{
    public enum BlobStatus
    {
    }
}
