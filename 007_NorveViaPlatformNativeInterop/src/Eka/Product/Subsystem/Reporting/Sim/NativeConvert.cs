using System;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Sim
{
    /// <summary>
    /// The conversions that the Sim report wrappers make between their native fields and managed
    /// values, through the same native-text and time helpers of Module1 that the other wrappers use.
    /// </summary>
    internal static unsafe class NativeConvert
    {
        /// <summary>
        /// The characters of the native text field at text.
        /// </summary>
        internal static char* GetChars(long* text) => Details.NativeHelpers.c_str(text);

        /// <summary>
        /// The native timestamp (seconds since 1 Jan 1970) as a DateTime.
        /// </summary>
        internal static DateTime ToDateTime(global::datetime_t time) => Module1.FromUnixSeconds(time);

        /// <summary>
        /// Copies the native text at the start of source into the native text at the start of
        /// target; a native text is changed only through the native runtime.
        /// </summary>
        internal static void AssignString(void* target, void* source)
        {
            Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)target, new string(GetChars((long*)source)));
        }
    }
}
