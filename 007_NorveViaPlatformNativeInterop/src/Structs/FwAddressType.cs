/*
 * Four address kinds, numbered 0 to 3 by declaration order; reordering renumbers them.
 */
using System;

namespace NorveVia.Platform.NativeInterop.Structs
{
    public enum FwAddressType
    {
        Symbolic,
        Subnet,
        SingleIp,
        Range
    }
}
