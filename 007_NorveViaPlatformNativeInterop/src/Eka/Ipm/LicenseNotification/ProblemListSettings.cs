/*
 * Wraps a native struct that holds the title and description of a license problem list. Title is
 * read from native memory and copied on every access, and Equals compares Title and Description by
 * value.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm.LicenseNotification
{
    [NativeStructInfo(Id = 369471048u)]
    public partial class ProblemListSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id to this type's struct id; the protected overloads
        /// let a derived class pass another one.
        /// </summary>
        internal ProblemListSettings(IStructHolder holder)
            : base(holder, 369471048u)
        {
        }

        internal unsafe ProblemListSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 369471048u)
        {
        }

        protected unsafe ProblemListSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ProblemListSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe global::ipm.license_notification.ProblemListSettings* NativePointer()
        {
            return (global::ipm.license_notification.ProblemListSettings*)GetNativeValue();
        }

        public unsafe string Title
        {
            get
            {
                // Each call reads the buffer again and returns a fresh copy, so the result
                // reflects the native value at the time of the call.
                string result = new string(Module1.ReadNativeChars((global::NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ProblemListSettings other = obj as ProblemListSettings;
            if (other == null)
            {
                return false;
            }
            bool result;
            // Description is read only when the titles match; null titles on both sides count as
            // equal.
            if (Title == other.Title && Description == other.Description)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
