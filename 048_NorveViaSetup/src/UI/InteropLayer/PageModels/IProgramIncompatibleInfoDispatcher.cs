/*
 * Dual COM interface that returns, through an out parameter, a SAFEARRAY of
 * ProgramIncompatibleInfo records, each holding an id, a title and an auto-removal flag.
 */
using System.Runtime.InteropServices;

namespace NorveVia.Setup.UI.InteropLayer.PageModels
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("B8619DBD-E113-4ECE-ABCB-EB775B29FC06")]
    public interface IProgramIncompatibleInfoDispatcher
    {
        void GetInfos([Out, MarshalAs(UnmanagedType.SafeArray)] out ProgramIncompatibleInfo[] infos);
    }
}
