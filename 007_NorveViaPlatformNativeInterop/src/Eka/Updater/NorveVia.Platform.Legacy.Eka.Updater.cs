/*
 * Wraps a native record as a managed object over memory reached through GetNativeValue, and
 * GetNativeStructPointer gives internal callers a typed pointer to the same address. Equals
 * compares State, Percent, DownloadedSizeTotal and DownloadSpeed.
 */
#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.Updater
{

    [NativeStructInfo(Id = 2132760024)]
    public partial class ProgressInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Builds over storage from holder with the id declared on the attribute. The
        /// owner-and-pointer overload is given an address instead.
        /// </summary>
        internal ProgressInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2132760024)
        {
        }

        internal unsafe ProgressInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2132760024)
        {
        }

        protected unsafe ProgressInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ProgressInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe updater.ProgressInfo* GetNativeStructPointer()
        {
            return (updater.ProgressInfo*)GetNativeValue();
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ProgressInfo other = obj as ProgressInfo;

            if ((object)other == null)
            {
                return false;
            }

            // The four fields are compared with == from left to right, so DownloadSpeed is read
            // only when the first three match.
            bool result = this.State == other.State &&
            this.Percent == other.Percent &&
            this.DownloadedSizeTotal == other.DownloadedSizeTotal &&
            this.DownloadSpeed == other.DownloadSpeed;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
