/*
 * Each flag is one bit at 0x20 or above, leaving the low five bits clear, so flags combine with
 * OR.
 */
namespace NorveVia.Kis.UI.ApplicationControl.Enums;

using System;

/// <summary>
/// Flags of resource.
/// </summary>
[Flags]
public enum HipsResourceFlags
{
    Enabled = 0x20,
    ResourceView = 0x40,
    FilesRegistryView = 0x80,
    RulesView = 0x100,
    DisableEdit = 0x200,
    CreateByUser = 0x400,
}
