/*
 * Dump descriptions are built from stack traces and passed to the native dump writer. A manual
 * dump writes a service dump and then raises a GUI custom error, both with the same parameters.
 * Each description is the message line, then one "Type.Method" line per frame, then a terminating
 * '\0', capped at MaxDescriptionLength characters.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Eka.NativeMethods.Dumpwriter;
using NorveVia.UI.Framework.Eka.NativeMethods.Dumpwriter.Structs;
using NorveVia.UI.Framework.Log;

namespace NorveVia.UI.Core.Services
{
    /// <summary>
    /// Defines methods for writing service's dump.
    /// </summary>
    public static class DumpWriterService
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.Exception);

        /// <summary>
        /// The cap counts the terminating '\0' too.
        /// </summary>
        private const int MaxDescriptionLength = 65534;

        /// <summary>
        /// Writes the manual dump.
        /// </summary>
        public static void WriteManualDump()
        {
            CustomErrorParams errorParams = new CustomErrorParams
            {
                Title = "User initiated dump",
                Description = CreateDumpDescription(string.Empty),
                IsManual = true
            };

            // The service dump is written before the GUI error, and the same parameter struct is
            // passed by reference to both calls.
            DumpWriterDll.WriteServiceDump(ref errorParams);
            Tracer.TraceInformation("Service dump created");
            DumpWriterDll.RaiseCustomError(ref errorParams);
            Tracer.TraceInformation("Gui dump created");
        }

        /// <summary>
        /// Gather stack trace for supplied exception and all inner exceptions.
        /// </summary>
        /// <param name="baseException">The exception.</param>
        /// <returns>Stack trace.</returns>
        public static string CreateDumpDescription(Exception baseException)
        {
            // The frames come from the given exception's stack trace, with no file or line info,
            // and its Message is the first line.
            return CreateDumpDescription(new StackTrace(baseException, false), baseException.Message);
        }

        private static string CreateDumpDescription(string message)
        {
            // The current thread's stack is captured, so a manual dump lists the frames that led
            // to this call.
            return CreateDumpDescription(new StackTrace(false), message);
        }

        private static string CreateDumpDescription(StackTrace stackTrace, string message)
        {
            StackFrame[] stackFrames = stackTrace.GetFrames();
            StringBuilder descriptionBuilder = new StringBuilder();

            descriptionBuilder.AppendLine(message);
            if (stackFrames != null)
            {
                foreach (var stackFrame in stackFrames)
                {
                    var method = stackFrame.GetMethod();
                    // Frames with no declaring type get only the bare method name.
                    if (method.DeclaringType != null)
                    {
                        descriptionBuilder.Append(method.DeclaringType).Append(".");
                    }
                    descriptionBuilder.Append(method.Name);
                    descriptionBuilder.AppendLine();
                }
            }
            descriptionBuilder.Append('\0');

            // NOTE: Limit reached
            if (descriptionBuilder.Length > MaxDescriptionLength)
            {
                // For example, with length 65540 the excess is 7, so indexes 65532 to 65538 are
                // removed and the final '\0' is kept. The appended '\0' then brings the length to
                // exactly 65534.
                var excessSize = descriptionBuilder.Length - MaxDescriptionLength + 1;
                descriptionBuilder.Remove(descriptionBuilder.Length-excessSize-1, excessSize);
                descriptionBuilder.Append('\0');
            }

            return descriptionBuilder.ToString();
        }
    }
}
