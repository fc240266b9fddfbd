/*
 * Base system-audit report: its Equals adds the application, user and object id to the
 * ReportRecord comparison, and ToNativePointer gives the typed native address.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3042591980u)]
    public partial class SystemAuditBaseReport : ReportRecord, IUnknownStruct
    {
        internal unsafe product.subsystem.reporting.SystemAuditBaseReport * ToNativePointer()
        {
            return (product.subsystem.reporting.SystemAuditBaseReport *)(void*)this.GetNativeValue();
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SystemAuditBaseReport s = obj as SystemAuditBaseReport;
            if (s == null)
            {
                return false;
            }
            bool result;
            // Application and User are nested values compared with Equals, ObjectId with ==;
            // base.Equals runs first, so none of them is read when the common fields differ.
            if (base.Equals(s) && this.Application.Equals(s.Application) && this.User.Equals(s.User) && this.ObjectId == s.ObjectId)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until every read above is done.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
