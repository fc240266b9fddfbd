// The optional-field comparisons of the task config and service policy records (moved here from
// Module1.OptionalReadsAndWrappers.cs, which is still left out, so that those records build), and stand-ins for the native
// product's entry points over an optional field: whether it holds a value, a managed copy of that
// value (made by the product's native serializer, which these machines do not have), and the stop
// reason of an execution result. HasOptionalStruct and CopyOptionalStruct are the names the service
// policy gives to absh and rpo.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// Return Type: bool
    ///first: NativeLayouts::NativeObject*
    ///second: NativeLayouts::NativeObject*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalStructsEqual(
        global::NativeLayouts.NativeObject* first, 
        global::NativeLayouts.NativeObject* second)
    {
        // Two sides that both report absh as false count as equal without reading any contents.
        // This ordering matters: the rpo conversion below is reached only when both flags are
        // true.
        if (((!(absh(first)) 
                    && !(absh(second))) 
                    == true))
        {
            return true;
        }
        // Once the both-false case is gone, any mismatch in the flag means one side holds a value
        // and the other does not, so the result is false.
        if ((absh(first) 
                    != absh(second)))
        {
            return false;
        }
        // Both sides reach this point with the same absh flag set, so only the contents decide
        // equality. Both are converted with rpo and compared through the object overload of
        // Equals.
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rpo(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rpo(second);
        return firstStruct.Equals((object)secondStruct);
    }

    /// Return Type: bool
    ///first: NativeLayouts::NativeTaskConfig*
    ///second: NativeLayouts::NativeTaskConfig*
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AreOptionalBbaEqual(
        global::NativeLayouts.NativeTaskConfig* first, 
        global::NativeLayouts.NativeTaskConfig* second)
    {
        // Both sides lacking xfw compare equal. A flag mismatch compares unequal. Only when both
        // flags are true are the rqy results compared with Equals.
        if (((!(xfw(first)) 
                    && !(xfw(second))) 
                    == true))
        {
            return true;
        }
        if ((xfw(first) 
                    != xfw(second)))
        {
            return false;
        }
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct firstStruct = rqy(first);
        global::NorveVia.Platform.NativeInterop.Details.EkaStruct secondStruct = rqy(second);
        return firstStruct.Equals((object)secondStruct);
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool absh(global::NativeLayouts.NativeObject* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe bool xfw(global::NativeLayouts.NativeTaskConfig* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal extern static unsafe uint xik(global::NativeLayouts.NativeExecutionResult* p0);

    internal static unsafe global::NorveVia.Platform.NativeInterop.Details.EkaStruct rpo(global::NativeLayouts.NativeObject* p0)
    {
        throw new NotSupportedException("Copying the struct of a native optional field needs the native product.");
    }

    internal static unsafe global::NorveVia.Platform.NativeInterop.Details.EkaStruct rqy(global::NativeLayouts.NativeTaskConfig* p0)
    {
        throw new NotSupportedException("Copying the struct of a native optional field needs the native product.");
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOptionalStruct(global::NativeLayouts.NativeObject* p0) => absh(p0);

    internal static unsafe global::NorveVia.Platform.NativeInterop.Details.EkaStruct CopyOptionalStruct(global::NativeLayouts.NativeObject* p0) => rpo(p0);
}
