/*
 * Declares Globals, a public class in the Eka namespace with no members.
 */
namespace NorveVia.Platform.NativeInterop.Eka
{
    public class Globals
    {
    }
}
