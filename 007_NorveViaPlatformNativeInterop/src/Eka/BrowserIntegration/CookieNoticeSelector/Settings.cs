/*
 * Wraps a native cookie-notice selector settings record for managed code. The constructors attach
 * the wrapper to a struct holder, or to an owner plus a pointer, tagged with the id from the
 * NativeStructInfo attribute. GetCookieNoticePointer gives the raw typed pointer, and equality
 * compares only the Decision value of two wrappers.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.BrowserIntegration.CookieNoticeSelector
{
    [NativeStructInfo(Id = 3202934990u)]
    public partial class Settings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to the holder with this type's own id. The protected overloads let a derived type
        /// pass its own id instead.
        /// </summary>
        internal Settings(IStructHolder holder)
            : base(holder, 3202934990u)
        {
        }

        internal unsafe Settings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3202934990u)
        {
        }

        protected unsafe Settings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected Settings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe browser_integration.cookie_notice_selector.Settings* GetCookieNoticePointer()
        {
            return (browser_integration.cookie_notice_selector.Settings*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            bool result;

            Settings settings = obj as Settings;
            if (settings == null)
            {
                return false;
            }

            // Only Decision takes part in equality, so two records with the same Decision are
            // equal whatever else they hold.
            if (Decision == settings.Decision)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Keeps both wrappers reachable until the Decision reads through their native pointers
            // have returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
