/*
 * Bits that say which parts of a profile configuration a call covers; combine them with |. Values
 * 1 to 512 take bits 0 to 9.
 */
using System;
namespace NorveVia.Platform.NativeInterop.Enums.TaskManager;

[Flags]
public enum ProfileCfgFlags
{
    Settings                    = 1,
    Schedule                    = 2,
    RunAs                       = 4,
    Policy                      = 8,
    SleepMode                   = 16,
    WithoutPolicy               = 32,
    ApplyPolicy                 = 64,
    AKUnsupportedFields         = 128,
    Statistics                  = 256,
    Reports                     = 512,
    /// <summary>
    /// Bits 10 to 19 are unused: GroupOfCfg is 1 &lt;&lt; 20 and DeletePolicy 1 &lt;&lt; 21.
    /// </summary>
    GroupOfCfg                  = 1048576,
    DeletePolicy                = 2097152,
}
