/*
 * Maps the 88-byte URL advisor block that HTTPSettings embeds at 72: a flag, a highlight number, a
 * one-byte mode, a second flag and three lists. Two lists hold EnabledStrItem entries and one
 * holds uint values. Scalars have a getter and a setter over Holder, while lists have getters
 * only. Here ordinals 0 to 6 follow both declaration order and position order.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 0x985d0300, Size = 88)]
    public class UrlAdvisorSettings : PragueStruct
    {
        internal UrlAdvisorSettings(IStructHolder holder) : base(holder)
        {
        }
        protected UrlAdvisorSettings(uint id) : base(id)
        {
        }
        public UrlAdvisorSettings() : base(0x985d0300) { }
        public virtual bool PluginEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var _val = Holder.Get<bool>(16, 4, 0);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 16, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual uint HighlightType
        {
            get
            {
                var _val = Holder.Get<uint>(20, 4, 1);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 20, 4);
                GC.KeepAlive(this);
            }
        }
        public virtual IExtendedList<EnabledStrItem> WhiteList
        {
            get
            {
                // WhiteList (24 to 40) and CheckList (40 to 56) share element type and width, so
                // only their positions tell them apart.
                var _val = Holder.GetArray<EnabledStrItem>(24, 16, 2);
                GC.KeepAlive(this);
                return _val;
            }
        }
        public virtual IExtendedList<EnabledStrItem> CheckList
        {
            get
            {
                var _val = Holder.GetArray<EnabledStrItem>(40, 16, 3);
                GC.KeepAlive(this);
                return _val;
            }
        }
        public virtual byte LinksMode
        {
            get
            {
                // The only 1-byte field, holding values from 0 to 255 at 56. No field here covers
                // 57 to 63, before DisplayedCategories at 64.
                var _val = Holder.Get<byte>(56, 1, 4);
                GC.KeepAlive(this);
                return _val;
            }
            set
            {
                Holder.Set(value, 56, 1);
                GC.KeepAlive(this);
            }
        }
        public virtual IExtendedList<uint> DisplayedCategories
        {
            get
            {
                // A list of raw uint values; nothing here maps them to named categories.
                var _val = Holder.GetArray<uint>(64, 16, 5);
                GC.KeepAlive(this);
                return _val;
            }
        }
        public virtual bool UseCategories
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // The last field, 80 to 84; the 88-byte Size leaves 4 trailing bytes.
                var _val = Holder.Get<bool>(80, 4, 6);
                GC.KeepAlive(this);
                return _val;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.Set(value, 80, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
