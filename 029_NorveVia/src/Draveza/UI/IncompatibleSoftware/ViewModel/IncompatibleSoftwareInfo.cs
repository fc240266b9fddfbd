/*
 * Describes one incompatible program; record equality compares Name and Type, so diffs match whole
 * entries.
 */
namespace NorveVia.Kis.UI.IncompatibleSoftware.ViewModel;

using System;
using NorveVia.Platform.NativeInterop.Eka.Bl;

public sealed record class IncompatibleSoftwareInfo
{
    public string? Name { get; init; }

    public IncompatibleSoftwareType Type { get; init; }
}
