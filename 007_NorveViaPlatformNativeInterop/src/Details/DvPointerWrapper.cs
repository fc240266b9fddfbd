/*
 * Wraps a NativeDataHandleV2 pointer, exposing it as Value, and stores a NativePointerHolder built
 * over the same pointer in m_object; a null pointer throws ArgumentException.
 */
using System;
using NorveVia.UI.Clr;

namespace NorveVia.Platform.NativeInterop.Details;

internal class DvPointerWrapper
{
    private unsafe NativeLayouts.NativeDataHandleV2* m_pointer;

    private object m_object;

    public unsafe DvPointerWrapper(NativeLayouts.NativeDataHandleV2* pointer)
    {
        m_pointer = pointer;
        m_object = new NorveVia.UI.Clr.NativePointerHolder(pointer);

        if (pointer == null)
            throw new ArgumentException("failed: pointer != nullptr");
    }

    public unsafe NativeLayouts.NativeDataHandleV2* Value => m_pointer;
}
