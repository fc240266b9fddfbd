// Helpers that ProductInfoStructs.cs imports with "using static"; members written from its callers.
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;

namespace NorveVia.Platform.NativeInterop
{
    internal static unsafe class NInteropModule
    {
        // The native text field a wrapper reads from; its characters come through Module1.ReadNativeTextChars.
        internal struct NativeTextBuffer
        {
        }

        // A native optional slot (eka optional of a record).
        internal struct NativeScenarioHandle
        {
        }

        internal static char* GetTextBufferData(NativeTextBuffer* text) =>
            Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)text);

        // Stand-in for the native product: whether an optional slot holds a value, and the value it
        // holds, are answered by the product's optional type, which these machines do not have.
        internal static bool IsOptionalEmpty(NativeScenarioHandle* slot) => throw NativeObjectCall.Absent();

        internal static void* GetOptionalValue(NativeScenarioHandle* slot) => throw NativeObjectCall.Absent();

        internal static TrialOptOut WrapTrialOptOut(void* value) => throw NativeObjectCall.Absent();

        internal static PrePaidSubscription WrapPrePaidSubscription(void* value) => throw NativeObjectCall.Absent();
    }
}
