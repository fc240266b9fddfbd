using System.Runtime.InteropServices;

/// <summary>
/// The native helpers under the name that part of the generated report code calls them by
/// (Eka/Product/Subsystem/Reporting/EDREventDefinitions.cs): the same text reader and copy that
/// Module1 declares, over the same native text (eka.types.ei).
/// </summary>
internal static unsafe class CLIStubs
{
    [StructLayout(LayoutKind.Sequential)]
    internal struct ei
    {
    }

    internal static char* vau(ei* text) => Module1.vau((eka.types.ei*)text);

    internal static ei* abxi(ei* to, ei* from) => (ei*)Module1.abxi((eka.types.ei*)to, (eka.types.ei*)from);
}
