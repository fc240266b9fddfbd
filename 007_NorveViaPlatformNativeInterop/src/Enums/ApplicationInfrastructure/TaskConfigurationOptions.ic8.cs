using System;

namespace NorveVia.Platform.NativeInterop.Enums.ApplicationInfrastructure;

/// <summary>
/// The parts of a task configuration that a change request carries, as bit flags that callers cast
/// to uint for the Options field of TaskConfiguration. The settings part is 1 and the credentials
/// part 4 (the flags the on-demand task settings combine); the schedule part takes the bit between.
/// </summary>
[Flags]
public enum TaskConfigurationOptions : uint
{
    CONFIGURATION_OPTION_SCHEDULE = 2,
    CONFIGURATION_OPTION_CREDENTIALS = 4
}
