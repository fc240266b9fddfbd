/*
 * Wraps one user's safe-banking task settings. These cover enable switches for the task,
 * vulnerability scan, rootkit checker and the virtual and safe keyboards, plus a default action
 * and browser, a user URL list and a user id. Enabled is stored as a single native byte, and
 * equality compares nine members, walking the URL list element by element.
 */
using System;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    [NativeStructInfo(Id = 4230845733u)]
    public partial class UserTaskSettings : EkaStruct, IUnknownStruct
    {
        internal UserTaskSettings(IStructHolder holder)
            : base(holder, 4230845733u)
        {
        }

        internal unsafe UserTaskSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 4230845733u)
        {
        }

        protected unsafe UserTaskSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected UserTaskSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.UserTaskSettings* GetUserTaskSettingsPointer()
        {
            return (safe_banking.UserTaskSettings*)GetNativeValue();
        }

        public unsafe bool Enabled
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true, so a stored 2 gives true and only 0 gives false.
                bool result = (*(byte*)GetNativeValue() != 0) ? true : false;
                GC.KeepAlive(this);
                return result;
            }

            // Writes a C# bool into that byte as 1 or 0, so a stored 2 becomes 1 after setting
            // true.
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            UserTaskSettings userTaskSettings = obj as UserTaskSettings;
            if (userTaskSettings == null)
            {
                return false;
            }

            bool result;
            // UserUrlList must match in length and order, item by item through its elements'
            // Equals. The other eight members use ==, and the first mismatch ends the chain.
            if ((((((((Enabled == userTaskSettings.Enabled && VulnScanEnabled == userTaskSettings.VulnScanEnabled) && RootkitCheckerEnabled == userTaskSettings.RootkitCheckerEnabled) && DefaultAction == userTaskSettings.DefaultAction) && DefaultBrowser == userTaskSettings.DefaultBrowser) && UserUrlList.SequenceEqual(userTaskSettings.UserUrlList)) && UserId == userTaskSettings.UserId) && IsVirtualKeyboardEnabled == userTaskSettings.IsVirtualKeyboardEnabled) && IsSafeKeyboardEnabled == userTaskSettings.IsSafeKeyboardEnabled)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the list walk and member reads have returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
