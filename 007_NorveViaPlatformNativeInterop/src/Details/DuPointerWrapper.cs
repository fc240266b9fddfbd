/*
 * Wraps a NativeBlock41 pointer, exposing it as Value, and stores a NativeResourceHolder built
 * over the same pointer in m_object; a null pointer throws ArgumentException.
 */
using System;
using NorveVia.UI.Clr;

namespace NorveVia.Platform.NativeInterop.Details;

internal class DuPointerWrapper
{
    private unsafe NativeLayouts.NativeBlock41* m_pointer;

    private object m_object;

    public unsafe DuPointerWrapper(NativeLayouts.NativeBlock41* pointer)
    {
        m_pointer = pointer;
        m_object = new NativeResourceHolder(pointer);

        if (pointer == null)
            throw new ArgumentException("failed: pointer != nullptr");
    }

    public unsafe NativeLayouts.NativeBlock41* Value => m_pointer;
}
