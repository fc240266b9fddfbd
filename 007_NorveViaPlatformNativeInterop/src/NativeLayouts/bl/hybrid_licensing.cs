// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace bl.hybrid_licensing
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ActivationContext
    {
        internal uint startup_scenario_type;
        internal uint activation_scenario_flags;
        internal uint scenario;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MigrationAgreement
    {
        internal long id;
        internal long path;
        internal uint type;
        internal byte accepted;
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct MigrationScenarioContext
    {
    }
}
