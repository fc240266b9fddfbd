/*
 * Master and Subaccount take values 0 and 1 as uint.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    public enum AccountRelationship : uint
    {
        Master,
        Subaccount
    }
}
