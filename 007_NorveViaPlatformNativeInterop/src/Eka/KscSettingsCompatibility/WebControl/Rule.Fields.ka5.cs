// The fields of the web control rule after Enabled, which its Equals compares, written as the other
// fields of this folder: texts through the native text helpers, the lists as the native vectors that
// Details/Vectors.cs and VectorWrapper.Values.cs wrap (the URL categories by name, as the rule helpers
// add and remove them). The native layout is inferred, not known: after
// the enabled flag at offset 0 the fields follow in the order Equals names them, a 32-byte text and a
// 16-byte vector as the other records of this folder give them.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl
{
    public unsafe partial class Rule
    {
        private global::ksc_settings_compatibility.WebControl.Rule* Native => (global::ksc_settings_compatibility.WebControl.Rule*)GetNativeValue();

        public string Name
        {
            get { string r = new string(Module1.ReadNativeTextChars(&Native->Name)); GC.KeepAlive(this); return r; }
            set { Module1.WriteNativeText(&Native->Name, value); GC.KeepAlive(this); }
        }

        public Verdict Verdict
        {
            get { var r = (Verdict)Native->Verdict; GC.KeepAlive(this); return r; }
            set { Native->Verdict = (int)value; GC.KeepAlive(this); }
        }

        public bool UseUrlFilter
        {
            get { bool r = Native->UseUrlFilter != 0; GC.KeepAlive(this); return r; }
            set { Native->UseUrlFilter = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public IList<string> Urls
        {
            get { IList<string> r = new StringVectorWrapper(new StructHolderFieldReference(m_holder, Native->Urls)); GC.KeepAlive(this); return r; }
        }

        public IList<string> UrlCategories
        {
            get { IList<string> r = new StringVectorWrapper(new StructHolderFieldReference(m_holder, Native->UrlCategories)); GC.KeepAlive(this); return r; }
        }

        public CategoryFilterType CategoryFilterType
        {
            get { var r = (CategoryFilterType)Native->CategoryFilterType; GC.KeepAlive(this); return r; }
            set { Native->CategoryFilterType = (int)value; GC.KeepAlive(this); }
        }

        public IList<ContentCategory> ContentCategories
        {
            get { IList<ContentCategory> r = new WebControlContentCategoryList(new StructHolderFieldReference(m_holder, Native->ContentCategories)); GC.KeepAlive(this); return r; }
        }

        public IList<FormatCategory> FormatCategories
        {
            get { IList<FormatCategory> r = new WebControlFormatCategoryList(new StructHolderFieldReference(m_holder, Native->FormatCategories)); GC.KeepAlive(this); return r; }
        }

        public bool UsePrincipalFilter
        {
            get { bool r = Native->UsePrincipalFilter != 0; GC.KeepAlive(this); return r; }
            set { Native->UsePrincipalFilter = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public IList<Principal> Principals
        {
            get { IList<Principal> r = new WebControlPrincipalList(new StructHolderFieldReference(m_holder, Native->Principals)); GC.KeepAlive(this); return r; }
        }

        public uint ScheduleId
        {
            get { var r = Native->ScheduleId; GC.KeepAlive(this); return r; }
            set { Native->ScheduleId = value; GC.KeepAlive(this); }
        }
    }
}

namespace ksc_settings_compatibility.WebControl
{
    public unsafe partial struct Rule
    {
        internal byte Enabled;
        internal NativeLayouts.types.NativeTextBuffer Name;
        internal int Verdict;
        internal byte UseUrlFilter;
        internal fixed byte Urls[16];
        internal fixed byte UrlCategories[16];
        internal int CategoryFilterType;
        internal fixed byte ContentCategories[16];
        internal fixed byte FormatCategories[16];
        internal byte UsePrincipalFilter;
        internal fixed byte Principals[16];
        internal uint ScheduleId;
    }
}
