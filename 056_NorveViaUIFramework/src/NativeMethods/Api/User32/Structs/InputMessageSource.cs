using System.Runtime.InteropServices;
using NorveVia.UI.Framework.NativeMethods.Api.User32.Enums;

namespace NorveVia.UI.Framework.NativeMethods.Api.User32.Structs;

/// <summary>INPUT_MESSAGE_SOURCE: the device and origin of the current input message.</summary>
[StructLayout(LayoutKind.Sequential)]
public struct InputMessageSource
{
    public InputMessageDeviceType DeviceType;
    public InputMessageOriginId OriginId;
}
