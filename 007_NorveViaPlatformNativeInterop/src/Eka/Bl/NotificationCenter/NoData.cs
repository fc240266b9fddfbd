/*
 * Declares an empty internal class with no fields and no behaviour.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.NotificationCenter
{
    class NoData
    {
        public NoData()
        {
        }
    }
}
