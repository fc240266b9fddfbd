/*
 * Events for profile lifecycle and changes: state change, creation, deletion, modification and
 * settings modification. Each one delivers the ProfileBase wrapped in PragueMessageArgs.
 */
using NorveVia.Platform.NativeInterop.Structs;
using System;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface IProfileProductEvents
{
    event EventHandler<PragueMessageArgs<ProfileBase>> ProfileStateChanged;
    event EventHandler<PragueMessageArgs<ProfileBase>> ProfileCreated;
    event EventHandler<PragueMessageArgs<ProfileBase>> ProfileDeleted;
    event EventHandler<PragueMessageArgs<ProfileBase>> ProfileModified;
    event EventHandler<PragueMessageArgs<ProfileBase>> ProfileSettingsModified;
}

} // NorveVia.UI.Platform.Services.Settings
