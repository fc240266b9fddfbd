/*
 * Declares an interop interface, identified by its numeric Id, that tests network-access rules for
 * given settings and input and fills an output.
 */
namespace NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess
{
    using System.Runtime.InteropServices;
    using NorveVia.Platform.NativeInterop.Details;
    using NorveVia.UI.Framework.Eka.NativeServices;

    /// <summary>
    /// Provides possibility to check access to network.
    /// </summary>
    [Interface(Id = 3247579173u)]
    public unsafe interface ITestAccess : IUnknownInterface
    {
        /// <summary>
        /// The result is marshaled as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool TestRules(Settings taskSettings, Input input, ref Output result);

        ResultCode GetOutput(Input input, ref Output output);
    }
}
