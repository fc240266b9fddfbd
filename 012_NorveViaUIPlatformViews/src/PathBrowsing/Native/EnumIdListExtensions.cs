/*
 * Adds a one-item Next to a wrapped IEnumIDList. It turns each fetched pidl into a ComPtr and logs
 * failed calls and unexpected result combinations through the PathBrowserDialog tracer.
 */
using System;
using NorveVia.UI.Core.Exceptions.Diagnostics;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.NativeMethods.Api.Shell32.Interfaces;

namespace NorveVia.UI.Platform.Views.PathBrowsing.Native
{
    internal static class EnumIdListExtensions
    {
        /// <summary>
        /// Only S_OK and S_FALSE are told apart here. Any other success code ends enumeration the
        /// same way S_FALSE does.
        /// </summary>
        enum WellKnownHResult
        {
            Ok = 0,
            False = 1,
        }

        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PathBrowserDialog");
        
        /// <summary>
        /// The extension method for IEnumIdList. Returns the next position on list in wrapped ComPtr object.
        /// </summary>
        public static bool Next(this ComObject<IEnumIDList> enumerator, out ComPtr comPtr)
        {
            Guard.ArgumentIsNotNull(enumerator);
            // The enumerator must be driven from an STA thread, or this guard stops the call.
            ThreadApartmentGuard.EnsureCurrentThreadIsSta();

            comPtr = null;
            var resultCode = enumerator.Value.Next(1, out IntPtr ptrToNext, out int celtFetched);
            if (!HResult.IsSucceeded(resultCode))
            {
                Tracer.TraceWarning($"IEnumIDList.Next() returns error code {resultCode:x8}");
                return false;
            }

            // Warns when the number of fetched items is not one and the code is not S_FALSE, for
            // example S_OK with celtFetched 0.
            if (celtFetched != 1 && resultCode != (int)WellKnownHResult.False)
            {
                Tracer.TraceWarning($"IEnumIDList.Next() returns unexpected result: " +
                                    $"code = {resultCode:x8}, " +
                                    $"celtFetched = {celtFetched}");
            }

            // Returns true only for S_OK with exactly one item. S_FALSE ends the enumeration even
            // if an item was reported.
            if (celtFetched != 1 || resultCode != (int)WellKnownHResult.Ok)
            {
                return false;
            }

            // The caller owns the returned ComPtr, whose Dispose frees the pidl with
            // FreeCoTaskMem.
            comPtr = new ComPtr(ptrToNext);
            return true;
        }
    }
}
