// Helpers over the native smart pointers that the generated wrappers read. A pointer field holds
// the address of the pointee, 0 when it is empty. Copying or comparing what such a pointer points
// to is the native serializer's work (the native product, a host that can't be had here): those
// calls go to the stand-ins NativeEkaStructCopy and Module1.abpy.
using System;

namespace NorveVia.Platform.NativeInterop.Details
{
    internal static class NativeHelpers
    {
        public static unsafe bool cpp_ptr_has_value(long* pointer) => *pointer != 0;

        public static unsafe bool cpp_polymorphic_ptr_is_null(long* pointer) => *pointer == 0;

        public static unsafe void* get_ptr(long* pointer) => (void*)*pointer;

        /// <summary>
        /// A managed copy of the settings struct that the pointer holds.
        /// </summary>
        public static unsafe EkaStruct copy(long* pointer)
        {
            return new EkaStructCopy(NativeEkaStructCopy.Copy(0, get_ptr(pointer)));
        }

        /// <summary>
        /// A managed copy of the schedule at pointer.
        /// </summary>
        public static unsafe NorveVia.Platform.NativeInterop.Eka.Ipm.NotificationSchedule to_managed(void* pointer)
        {
            return new NorveVia.Platform.NativeInterop.Eka.Ipm.NotificationSchedule(NativeEkaStructCopy.Copy(227778271u, pointer));
        }

        /// <summary>
        /// Two empty pointers are equal, an empty and a set one are not; two set ones compare their
        /// pointees.
        /// </summary>
        public static unsafe bool is_equal(long* left, long* right)
        {
            if (*left == 0 || *right == 0)
            {
                return *left == *right;
            }
            return *left == *right || Module1.abpy((cSerializable*)*left, (cSerializable*)*right, 0, 0) == 1;
        }

        /// <summary>
        /// The characters of the native text field at pointer.
        /// </summary>
        public static unsafe char* c_str(long* text) => Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)text);

        // The characters of the native text fields that the generated statistics records name
        // by the text types of their layouts.
        public static unsafe char* GetTextChars(eka.types.text_field* text) => Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)text);

        public static unsafe char* BrinenoSysStringFromPlainStringPointer(eka.types.ce* text) => Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)text);

        public static unsafe char* BrinenoStringFromPlainStringPointer(eka.types.cg* text) => Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)text);

        /// <summary>
        /// The number that a native id field (a typed 32-bit value) holds.
        /// </summary>
        public static unsafe uint get_value(long* id) => *(uint*)id;

        /// <summary>
        /// Copy-assigns the native balloon settings at source over those at destination: the
        /// native struct's own assignment (its strings and vectors included), which is the native
        /// product's.
        /// </summary>
        public static unsafe void make_copy(ipm.BalloonSettings* destination, ipm.BalloonSettings* source)
        {
            throw new NotSupportedException("Copying native balloon settings needs the native product.");
        }

        private sealed class EkaStructCopy : EkaStruct
        {
            public EkaStructCopy(IStructHolder holder) : base(holder, 0) { }
        }
    }
}
