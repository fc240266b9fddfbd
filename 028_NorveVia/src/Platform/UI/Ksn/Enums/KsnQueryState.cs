/*
 * Lists query states; Connecting is 0, so an unset value reads as Connecting.
 */
namespace NorveVia.Platform.UI.Ksn.Enums
{
    public enum KsnQueryState
    {
        Connecting,
        HasResponse,
        Failed
    }
}
