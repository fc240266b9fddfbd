/*
 * Wraps native bl_mock.kis structures in managed classes that read and write their fields directly
 * in memory held by an IStructHolder. Each class carries a NativeStructInfo Id and passes the same
 * number to the EkaStruct base. Every accessor takes the struct's base address from
 * m_holder.GetValue() and adds a fixed byte offset. Strings are decoded through
 * bl_mock.kis.__Module.StringFromPointer, while bool and int fields are dereferenced in place, so
 * setters change the native struct itself. Nested structs are returned as new wrappers over an
 * address inside the parent, with the parent's holder passed as owner, and Equals compares
 * wrappers field by field.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.NativeCollections;
using Eka.Platform.Helpers.Win32;
using NorveVia.Platform.NativeInterop.Helpers;
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.BlMock.Kis {
    [NativeStructInfo(Id = 3169745024u)]
    public partial class WebSiteBlockingInfo : EkaStruct, IUnknownStruct {
        /// <summary>
        /// Builds the wrapper from a holder alone, passing this type's fixed Id (the same number as
        /// in the NativeStructInfo attribute) so the base can tell which native struct it
        /// describes.
        /// </summary>
        internal WebSiteBlockingInfo( IStructHolder holder)
        : base(holder, 3169745024u) {}

        /// <summary>
        /// Wraps a struct that already lives at pointer inside memory owned by owner; nested
        /// accessors such as Category in other wrappers build their results this way.
        /// </summary>
        internal unsafe WebSiteBlockingInfo( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 3169745024u) {}

        /// <summary>
        /// Protected so a derived wrapper can pass its own Id instead of this type's while reusing
        /// the same field layout and accessors.
        /// </summary>
        protected unsafe WebSiteBlockingInfo( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        /// <summary>
        /// Holder-only counterpart of the protected constructor above, again leaving the Id to the
        /// derived type.
        /// </summary>
        protected WebSiteBlockingInfo( IStructHolder holder,  uint id)
        : base(holder, id) {}

        /// <summary>
        /// Returns the holder's memory as a typed native pointer; the pointer is only usable while
        /// this wrapper and its holder stay alive, so callers should keep a reference for as long
        /// as they use it.
        /// </summary>
        internal unsafe bl_mock.kis.WebSiteBlockingInfo* v() {
            return (bl_mock.kis.WebSiteBlockingInfo*)m_holder.GetValue();
        }

        /// <summary>
        /// Url is the string stored at offset 0 of the struct; StringFromPointer reads it and a new
        /// managed string is built from the result, so the returned value does not point into
        /// native memory.
        /// </summary>
        public unsafe string Url {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)m_holder.GetValue()));
                // GC.KeepAlive keeps this wrapper, and with it m_holder, reachable until the
                // native read has finished, so a finalizer cannot release the memory while the
                // pointer is still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// Category is a nested struct beginning 36 bytes into this one.
        /// </summary>
        public unsafe WebSiteCategory Category {
            get {
                bl_mock.kis.WebSiteBlockingInfo* __p = (bl_mock.kis.WebSiteBlockingInfo*)m_holder.GetValue();
                // The new WebSiteCategory is built over the address of byte 36 of this struct with
                // m_holder as owner, instead of copying the bytes; each call creates a new wrapper
                // object.
                var __ret = new WebSiteCategory(m_holder, (void*)(((byte*)__p) + 36));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        /// <summary>
        /// One byte at offset 44 is read as a bool; MarshalAs U1 marks the value as a one-byte
        /// boolean, matching the single byte the pointer dereference reads.
        /// </summary>
        public unsafe bool IsStrictProhibitedResource {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool __ret = *((bool*)(((byte*)(m_holder.GetValue())) + 44));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            // The setter writes the bool straight into byte 44 of the native struct, so every
            // wrapper over the same memory sees the change at once.
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                *((bool*)(((byte*)(m_holder.GetValue())) + 44)) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// ForceNavigationUrl is read from the string at offset 48, four bytes past the flag at 44.
        /// </summary>
        public unsafe string ForceNavigationUrl {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 48)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// Equality is by field value: null or an object that is not a WebSiteBlockingInfo gives
        /// false, and two wrappers over different memory are equal if all compared fields match.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            // The as cast yields null for any other type, which the next check turns into false;
            // derived wrappers still pass the cast.
            WebSiteBlockingInfo other = obj as WebSiteBlockingInfo;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            // The comparisons short-circuit left to right, so later fields are not read once one
            // differs; strings compare by content with ==, and Category compares through its own
            // Equals.
            if (Url == other.Url &&
                VerdictReason == other.VerdictReason &&
                Category.Equals(other.Category) &&
                IsStrictProhibitedResource == other.IsStrictProhibitedResource &&
                ForceNavigationUrl == other.ForceNavigationUrl) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            // Both objects are kept alive to this point because their property getters read native
            // memory during the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
    [NativeStructInfo(Id = 4185966547u)]
    public partial class CertificateCheckVerdict : EkaStruct, IUnknownStruct {
        /// <summary>
        /// Passes this type's fixed Id to the base, as the other wrappers do with theirs.
        /// </summary>
        internal CertificateCheckVerdict( IStructHolder holder)
        : base(holder, 4185966547u) {}

        internal unsafe CertificateCheckVerdict( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 4185966547u) {}

        protected unsafe CertificateCheckVerdict( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected CertificateCheckVerdict( IStructHolder holder,  uint id)
        : base(holder, id) {}

        /// <summary>
        /// Typed pointer to the holder's memory; valid only while the wrapper and its holder are
        /// alive.
        /// </summary>
        internal unsafe bl_mock.kis.CertificateCheckVerdict* v() {
            return (bl_mock.kis.CertificateCheckVerdict*)m_holder.GetValue();
        }

        /// <summary>
        /// IsCertain is a single byte at offset 8; when this struct is nested at the start of
        /// CertificateCheckVerdictInfo, that is byte 8 of the outer struct as well.
        /// </summary>
        public unsafe bool IsCertain {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool __ret = *((bool*)(((byte*)(m_holder.GetValue())) + 8));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            // Writes the flag directly into native memory at offset 8.
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                *((bool*)(((byte*)(m_holder.GetValue())) + 8)) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Equal when Verdict, Code and IsCertain all match; null or a non-CertificateCheckVerdict
        /// argument gives false.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            CertificateCheckVerdict other = obj as CertificateCheckVerdict;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            if (Verdict == other.Verdict &&
                Code == other.Code &&
                IsCertain == other.IsCertain) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
    /// <summary>
    /// Its first bytes hold a CertificateCheckVerdict, followed by three strings spaced 32 bytes
    /// apart.
    /// </summary>
    [NativeStructInfo(Id = 878238248u)]
    public class CertificateCheckVerdictInfo : EkaStruct, IUnknownStruct {
        internal CertificateCheckVerdictInfo( IStructHolder holder)
        : base(holder, 878238248u) {}

        internal unsafe CertificateCheckVerdictInfo( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 878238248u) {}

        protected unsafe CertificateCheckVerdictInfo( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected CertificateCheckVerdictInfo( IStructHolder holder,  uint id)
        : base(holder, id) {}

        internal unsafe bl_mock.kis.CertificateCheckVerdictInfo* v() {
            return (bl_mock.kis.CertificateCheckVerdictInfo*)m_holder.GetValue();
        }

        /// <summary>
        /// Verdict is the nested struct at offset 0, so it shares its start address with this
        /// struct.
        /// </summary>
        public unsafe CertificateCheckVerdict Verdict {
            get {
                bl_mock.kis.CertificateCheckVerdictInfo* __p = (bl_mock.kis.CertificateCheckVerdictInfo*)m_holder.GetValue();
                // The pointer is the outer struct's own address and m_holder is passed as owner; a
                // setter such as IsCertain on the result therefore writes into this struct's
                // memory.
                var __ret = new CertificateCheckVerdict(m_holder, (void*)(__p));
                GC.KeepAlive(this);
                return __ret;
            }
        }

        /// <summary>
        /// Url begins at offset 12, just after the nested verdict's bytes, for example the
        /// IsCertain flag at 8.
        /// </summary>
        public unsafe string Url {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 12)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// IgnoreBlockUrl sits at 44, which is 12 plus 32; each string field in these structs takes
        /// 32 bytes.
        /// </summary>
        public unsafe string IgnoreBlockUrl {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 44)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// RetryCheckCertificateUrl sits at 76, which is 44 plus 32.
        /// </summary>
        public unsafe string RetryCheckCertificateUrl {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 76)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            CertificateCheckVerdictInfo other = obj as CertificateCheckVerdictInfo;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            // The nested verdict is compared through CertificateCheckVerdict.Equals, then the
            // three strings by content; the first mismatch ends the comparison.
            if (Verdict.Equals(other.Verdict) &&
                Url == other.Url &&
                IgnoreBlockUrl == other.IgnoreBlockUrl &&
                RetryCheckCertificateUrl == other.RetryCheckCertificateUrl) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
    /// <summary>
    /// Holds four strings laid out back to back at offsets 0, 32, 64 and 96.
    /// </summary>
    [NativeStructInfo(Id = 642878285u)]
    public class SafeNavigatedStubInfo : EkaStruct, IUnknownStruct {
        internal SafeNavigatedStubInfo( IStructHolder holder)
        : base(holder, 642878285u) {}

        internal unsafe SafeNavigatedStubInfo( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 642878285u) {}

        protected unsafe SafeNavigatedStubInfo( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected SafeNavigatedStubInfo( IStructHolder holder,  uint id)
        : base(holder, id) {}

        internal unsafe bl_mock.kis.SafeNavigatedStubInfo* v() {
            return (bl_mock.kis.SafeNavigatedStubInfo*)m_holder.GetValue();
        }

        public unsafe string Url {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// Offset 32 follows the 32-byte Url at offset 0.
        /// </summary>
        public unsafe string ShowTaskSettingsAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string ShowUrlFeedbackDialogAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 64)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// The fourth 32-byte string, at 96.
        /// </summary>
        public unsafe string CancelSafeNavigationAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 96)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            SafeNavigatedStubInfo other = obj as SafeNavigatedStubInfo;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            // Equal only when all four strings match by content.
            if (Url == other.Url &&
                ShowTaskSettingsAction == other.ShowTaskSettingsAction &&
                ShowUrlFeedbackDialogAction == other.ShowUrlFeedbackDialogAction &&
                CancelSafeNavigationAction == other.CancelSafeNavigationAction) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
    /// <summary>
    /// Holds seven strings, each 32 bytes: the field in position n (counting from 0) starts at 32 ×
    /// n, so the last one, n = 6, is at 192.
    /// </summary>
    [NativeStructInfo(Id = 2943781388u)]
    public class AskActionStubInfo : EkaStruct, IUnknownStruct {
        internal AskActionStubInfo( IStructHolder holder)
        : base(holder, 2943781388u) {}

        internal unsafe AskActionStubInfo( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 2943781388u) {}

        protected unsafe AskActionStubInfo( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected AskActionStubInfo( IStructHolder holder,  uint id)
        : base(holder, id) {}

        internal unsafe bl_mock.kis.AskActionStubInfo* v() {
            return (bl_mock.kis.AskActionStubInfo*)m_holder.GetValue();
        }

        public unsafe string Url {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string SkipAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string SkipAndSaveAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 64)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string NavigateToSafeAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 96)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string NavigateToSafeAndSaveAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 128)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// Position 5 in the layout, so 5 × 32 = 160.
        /// </summary>
        public unsafe string NavigateToSafeWithoutProfileTransferAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 160)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string NavigateToSafeAndSaveWithoutProfileTransferAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 192)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            AskActionStubInfo other = obj as AskActionStubInfo;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            // All seven strings must match by content; comparison stops at the first difference.
            if (Url == other.Url &&
                SkipAction == other.SkipAction &&
                SkipAndSaveAction == other.SkipAndSaveAction &&
                NavigateToSafeAction == other.NavigateToSafeAction &&
                NavigateToSafeAndSaveAction == other.NavigateToSafeAndSaveAction &&
                NavigateToSafeWithoutProfileTransferAction == other.NavigateToSafeWithoutProfileTransferAction &&
                NavigateToSafeAndSaveWithoutProfileTransferAction == other.NavigateToSafeAndSaveWithoutProfileTransferAction) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
    /// <summary>
    /// Mixes strings with a four-byte int, which shifts every later string off the 32-byte grid.
    /// </summary>
    [NativeStructInfo(Id = 1418380563u)]
    public class SafeNavigateErrorStubInfo : EkaStruct, IUnknownStruct {
        internal SafeNavigateErrorStubInfo( IStructHolder holder)
        : base(holder, 1418380563u) {}

        internal unsafe SafeNavigateErrorStubInfo( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 1418380563u) {}

        protected unsafe SafeNavigateErrorStubInfo( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected SafeNavigateErrorStubInfo( IStructHolder holder,  uint id)
        : base(holder, id) {}

        internal unsafe bl_mock.kis.SafeNavigateErrorStubInfo* v() {
            return (bl_mock.kis.SafeNavigateErrorStubInfo*)m_holder.GetValue();
        }

        public unsafe string Url {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// LaunchErrorCode is a four-byte int at offset 32, right after the 32-byte Url.
        /// </summary>
        public unsafe int LaunchErrorCode {
            get {
                int __ret = *((int*)(((byte*)(m_holder.GetValue())) + 32));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            // Writes the int directly into the native struct at offset 32.
            set {
                *((int*)(((byte*)(m_holder.GetValue())) + 32)) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string ShowTaskSettingsAction {
            get {
                // 36 is 32 plus the 4 bytes of LaunchErrorCode, and the next string follows at 36
                // plus 32, which is 68.
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 36)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string CancelSafeNavigationAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 68)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            SafeNavigateErrorStubInfo other = obj as SafeNavigateErrorStubInfo;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            // Url, LaunchErrorCode and both action strings must all match for the wrappers to be
            // equal.
            if (Url == other.Url &&
                LaunchErrorCode == other.LaunchErrorCode &&
                ShowTaskSettingsAction == other.ShowTaskSettingsAction &&
                CancelSafeNavigationAction == other.CancelSafeNavigationAction) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
    /// <summary>
    /// Two 32-byte strings followed by a one-byte flag.
    /// </summary>
    [NativeStructInfo(Id = 3726345934u)]
    public class IntermediateStubParams : EkaStruct, IUnknownStruct {
        internal IntermediateStubParams( IStructHolder holder)
        : base(holder, 3726345934u) {}

        internal unsafe IntermediateStubParams( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 3726345934u) {}

        protected unsafe IntermediateStubParams( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected IntermediateStubParams( IStructHolder holder,  uint id)
        : base(holder, id) {}

        internal unsafe bl_mock.kis.IntermediateStubParams* v() {
            return (bl_mock.kis.IntermediateStubParams*)m_holder.GetValue();
        }

        public unsafe string TargetUrl {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string CheckPassedCustomAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        /// <summary>
        /// The flag at 64 follows the strings at 0 and 32.
        /// </summary>
        public unsafe bool IsCancelAllowed {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                bool __ret = *((bool*)(((byte*)(m_holder.GetValue())) + 64));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            // The setter stores the flag in native memory at byte 64.
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                *((bool*)(((byte*)(m_holder.GetValue())) + 64)) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            IntermediateStubParams other = obj as IntermediateStubParams;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            if (TargetUrl == other.TargetUrl &&
                CheckPassedCustomAction == other.CheckPassedCustomAction &&
                IsCancelAllowed == other.IsCancelAllowed) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
    /// <summary>
    /// Three 32-byte strings at offsets 0, 32 and 64.
    /// </summary>
    [NativeStructInfo(Id = 1007238900u)]
    public class SafeNavigateAlreadyRunningStubInfo : EkaStruct, IUnknownStruct {
        internal SafeNavigateAlreadyRunningStubInfo( IStructHolder holder)
        : base(holder, 1007238900u) {}

        internal unsafe SafeNavigateAlreadyRunningStubInfo( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 1007238900u) {}

        protected unsafe SafeNavigateAlreadyRunningStubInfo( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected SafeNavigateAlreadyRunningStubInfo( IStructHolder holder,  uint id)
        : base(holder, id) {}

        internal unsafe bl_mock.kis.SafeNavigateAlreadyRunningStubInfo* v() {
            return (bl_mock.kis.SafeNavigateAlreadyRunningStubInfo*)m_holder.GetValue();
        }

        public unsafe string TargetUrl {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string IgnoreStubCustomAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string ShowTaskSettingsAction {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 64)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            SafeNavigateAlreadyRunningStubInfo other = obj as SafeNavigateAlreadyRunningStubInfo;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            // Equal only when all three strings match by content.
            if (TargetUrl == other.TargetUrl &&
                IgnoreStubCustomAction == other.IgnoreStubCustomAction &&
                ShowTaskSettingsAction == other.ShowTaskSettingsAction) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
    /// <summary>
    /// Two 32-byte strings, at offsets 0 and 32.
    /// </summary>
    [NativeStructInfo(Id = 499812058u)]
    public class SelfDefenceVerdictInfo : EkaStruct, IUnknownStruct {
        internal SelfDefenceVerdictInfo( IStructHolder holder)
        : base(holder, 499812058u) {}

        internal unsafe SelfDefenceVerdictInfo( IStructHolder owner,  void* pointer)
        : base(owner, pointer, 499812058u) {}

        protected unsafe SelfDefenceVerdictInfo( IStructHolder owner,  void* pointer,  uint id)
        : base(owner, pointer, id) {}

        protected SelfDefenceVerdictInfo( IStructHolder holder,  uint id)
        : base(holder, id) {}

        internal unsafe bl_mock.kis.SelfDefenceVerdictInfo* v() {
            return (bl_mock.kis.SelfDefenceVerdictInfo*)m_holder.GetValue();
        }

        public unsafe string Url {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        public unsafe string ActivateSelfDefence {
            get {
                string __ret = new string(bl_mock.kis.__Module.StringFromPointer((eka.types.ed*)(((byte*)(m_holder.GetValue())) + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return  __ret;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            SelfDefenceVerdictInfo other = obj as SelfDefenceVerdictInfo;
            if (object.ReferenceEquals(other, null)) {
                return false;
            }
            bool __ret;
            // Equal when both strings match by content.
            if (Url == other.Url &&
                ActivateSelfDefence == other.ActivateSelfDefence) {
                __ret = true;
            }
            else {
                __ret = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    } // SelfDefenceVerdictInfo
}
#pragma warning restore 1591
