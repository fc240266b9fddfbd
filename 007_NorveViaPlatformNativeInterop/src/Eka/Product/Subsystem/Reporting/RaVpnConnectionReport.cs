/*
 * Value equality for the managed wrapper of a native VPN connection report. Equals checks the type
 * and the ReportRecord fields. It then checks Reason, ServerTitle and ServerAddress with ==, and
 * User with User's own Equals.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 3314480381u)]
    public partial class RaVpnConnectionReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the address from GetNativeValue typed as the VPN connection report struct.
        /// </summary>
        internal unsafe product.subsystem.reporting.RaVpnConnectionReport* ToNativePointer() { return (product.subsystem.reporting.RaVpnConnectionReport*)this.GetNativeValue(); }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            RaVpnConnectionReport objTyped = obj as RaVpnConnectionReport;
            if(objTyped == null) 
            {
                return false;
            }
            
            // User is compared last through its Equals method rather than ==, so its own value
            // comparison decides that part. It is reached only if every earlier check passed.
            bool result = base.Equals(objTyped) && this.Reason == objTyped.Reason && this.ServerTitle == objTyped.ServerTitle && this.ServerAddress == objTyped.ServerAddress && this.User.Equals(objTyped.User);

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
