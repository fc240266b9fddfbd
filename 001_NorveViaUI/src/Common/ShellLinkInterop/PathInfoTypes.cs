/*
 * user got into infinite update loop after reboot
 */

using System;

namespace NorveVia.UI.Common.ShellLinkInterop
{
    /// <summary>
    /// These are single-bit flags that can be combined, for example ShortPath | RawPath = 5.
    /// </summary>
    [Flags]
    public enum PathInfoTypes
    {
        ShortPath = 1,
        UncPriority = 2,
        RawPath = 4,
        RelativePriority = 8
    }
}
