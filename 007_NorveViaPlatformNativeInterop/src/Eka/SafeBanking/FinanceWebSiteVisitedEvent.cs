/*
 * Exposes a native event that carries a visited URL as a managed object whose equality depends
 * only on that URL. The URL is read from a NativeCharBuffer via Module1.ReadNativeChars, not
 * through the NativeTextBuffer and ReadTextChars path the licensing wrappers use.
 */
namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    /// <summary>
    /// Internal construction fixes the id shown in this attribute; protected construction lets a
    /// derived event supply a different one.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3758679567u)]
    public class FinanceWebSiteVisitedEvent : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal FinanceWebSiteVisitedEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 3758679567u)
        {
        }
        internal unsafe FinanceWebSiteVisitedEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 3758679567u)
        {
        }
        protected unsafe FinanceWebSiteVisitedEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected FinanceWebSiteVisitedEvent(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.safe_banking.FinanceWebSiteVisitedEvent* NativeFinanceWebSiteVisitedEventPointer()
        {
            return (NativeLayouts.safe_banking.FinanceWebSiteVisitedEvent*)GetNativeValue();
        }
        public unsafe global::System.String Url
        {
            get
            {
                // The char buffer lies at offset zero of the event layout, and its characters are
                // copied into a new managed string on every access.
                global::System.String s = new global::System.String(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*) this.GetNativeValue())));
                global::System.GC.KeepAlive(this);
                return s;
            }
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            FinanceWebSiteVisitedEvent other = obj as FinanceWebSiteVisitedEvent;
            if (other == null)
            {
                return false;
            }
            // Uses ordinal, case-sensitive comparison, so URLs that differ only in letter case or
            // by a trailing slash are treated as different.
            bool result = (this.Url == other.Url);
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
