/*
 * Wraps native beta-feedback error-reporting settings, which add a problem type and title to
 * ErrorReportingSettings, and compares them by value.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.ErrorReporting
{
    [NativeStructInfo(Id = 629188887)]
    public partial class ErrorReportingBetaFeedbackSettings : ErrorReportingSettings, IUnknownStruct
    {
        /// <summary>
        /// This is named AsNativePointer here, unlike the NativePointer of most wrappers; it is a
        /// plain cast of GetNativeValue to this struct's type.
        /// </summary>
        internal unsafe global::product_platform.error_reporting.ErrorReportingBetaFeedbackSettings* AsNativePointer()
        {
            return (global::product_platform.error_reporting.ErrorReportingBetaFeedbackSettings*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ErrorReportingBetaFeedbackSettings other = obj as ErrorReportingBetaFeedbackSettings;
            if (other == null)
            {
                return false;
            }
            bool @value = false;
            // The inherited ErrorReportingSettings fields decide first; ProblemType and then
            // ProblemTitle are read only if those match.
            if (base.Equals(other))
            {
                string problemType = ProblemType;
                string problemType2 = other.ProblemType;
                if (problemType == problemType2)
                {
                    string problemTitle = ProblemTitle;
                    string problemTitle2 = other.ProblemTitle;
                    if (problemTitle == problemTitle2)
                    {
                        // Reached only when the base fields, ProblemType and ProblemTitle all
                        // match.
                        @value = true;
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return @value;
        }
    }
}
