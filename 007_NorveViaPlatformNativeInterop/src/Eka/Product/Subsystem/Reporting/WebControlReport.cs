/*
 * Web control report: equality extends ReportRecord's with the application, user, requested page,
 * matched rule and verdict; ToNativePointer gives the typed native address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3023006350u)]
    public partial class WebControlReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.WebControlReport * ToNativePointer()
        {
            return (product.subsystem.reporting.WebControlReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            WebControlReport s = obj as WebControlReport;
            if (s == null)
            {
                return false;
            }
            bool result;
            // Rule goes through its own Equals, while RequestedPage and Verdict use ==. && stops
            // at the first difference, so Rule is compared only when the base fields, application,
            // user and page already match, and Verdict is read last.
            if (base.Equals(s) && this.Application.Equals(s.Application) && this.User.Equals(s.User) && this.RequestedPage == s.RequestedPage && this.Rule.Equals(s.Rule) && this.Verdict == s.Verdict)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until the comparisons have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
