/*
 * Wraps native product-platform and scheduling structs as managed classes over EkaStruct, each
 * tagged with a numeric struct id that its constructors pass to the base. Properties read and
 * write the native memory in place through the address from GetNativeValue, so a setter changes
 * the underlying struct itself and the next read from any wrapper over that address sees the new
 * value. Every property accessor ends with GC.KeepAlive(this), so the wrapper stays reachable
 * until its pointer is no longer in use. Equals overrides compare fields one by one, using == for
 * scalars and Equals for nested structs.
 */
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 274668224u)]
    public partial class ProxyCredentialsResponse : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Builds a wrapper from the holder alone, with no explicit pointer; finding the native
        /// value is left to EkaStruct, which gets this type's struct id.
        /// </summary>
        internal ProxyCredentialsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 274668224u)
        {
        }
        /// <summary>
        /// Views native memory at the given pointer with owner as holder, under the same id; this
        /// is the same holder-plus-pointer form the Credentials getter uses to build a
        /// ProxyCredentials.
        /// </summary>
        internal unsafe ProxyCredentialsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 274668224u)
        {
        }
        /// <summary>
        /// The protected forms take the id as a parameter, so a derived type can pass its own id
        /// while reusing this class's accessors and Equals.
        /// </summary>
        protected unsafe ProxyCredentialsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected ProxyCredentialsResponse(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// Returns the address from GetNativeValue typed as the native struct. Unlike the
        /// properties it does not call KeepAlive, so a caller must hold a reference to this wrapper
        /// for as long as it uses the pointer.
        /// </summary>
        internal unsafe product_platform.ProxyCredentialsResponse* GetNativePointer() {
            return (product_platform.ProxyCredentialsResponse*)GetNativeValue();
        }
        public unsafe ProxyCredentials Credentials {
            get {
                // The response's own address is handed on unchanged, so the credentials wrapper
                // views memory starting at offset zero of the response.
                product_platform.ProxyCredentialsResponse* native = (product_platform.ProxyCredentialsResponse*)GetNativeValue();
                // A new wrapper is built on every read, so two reads give distinct objects over
                // the same memory; compare them with Equals, as the Equals override here does, not
                // with ==.
                var result = new ProxyCredentials(m_holder, native);
                // Keeps this wrapper reachable until the native address has been read and passed
                // on; without it the object could become unreachable while its pointer is still in
                // use.
                System.GC.KeepAlive(this);
                return result;
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            // A null argument is never equal, which is checked before the type test.
            if (obj == null) {
                return false;
            }
            // The as cast yields null for any other type, so comparing against a different struct
            // wrapper returns false instead of throwing; an instance of a derived type still
            // passes this test.
            var other = obj as ProxyCredentialsResponse;
            if (other == null) {
                return false;
            }
            // The && operator stops at the first mismatch, so DoSaveProxyCredentials is only read
            // when the credentials already compare equal.
            var result = Credentials.Equals(other.Credentials) && DoSaveProxyCredentials == other.DoSaveProxyCredentials;
            System.GC.KeepAlive(this);
            // Keeps both wrappers reachable until every native read made for the comparison has
            // finished.
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 693628349u)]
    public partial class BalloonUIState : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Same constructor set as the other wrappers, differing only in the struct id passed to
        /// the base.
        /// </summary>
        internal BalloonUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 693628349u)
        {
        }
        internal unsafe BalloonUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 693628349u)
        {
        }
        protected unsafe BalloonUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected BalloonUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product_platform.BalloonUIState* GetNativePointer() {
            return (product_platform.BalloonUIState*)GetNativeValue();
        }
        public unsafe ulong GuiId {
            get {
                // GuiId is stored at offset zero as a signed 64-bit value. The cast reinterprets
                // the bits in the default unchecked context, so a native -1 reads back as
                // 18446744073709551615, and the setter casts back the same way, so any ulong
                // round-trips unchanged.
                long native = *(long*)GetNativeValue();
                System.GC.KeepAlive(this);
                return (ulong)native;
            }
            set {
                *(long*)GetNativeValue() = (long)value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as BalloonUIState;
            if (other == null) {
                return false;
            }
            // GuiId is compared first, and ActiveWindows is read only when the ids match.
            var result = GuiId == other.GuiId && ActiveWindows == other.ActiveWindows;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3666385610u)]
    public partial class BalloonData : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// A wrapper over the BalloonData native struct, built like the other wrappers with its own
        /// struct id.
        /// </summary>
        internal BalloonData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3666385610u)
        {
        }
        internal unsafe BalloonData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3666385610u)
        {
        }
        protected unsafe BalloonData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected BalloonData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product_platform.BalloonData* GetNativePointer() {
            return (product_platform.BalloonData*)GetNativeValue();
        }
        public unsafe bool Sound {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                // Reads one byte and treats any nonzero value as true, so a stored 2 reads as
                // true. The setter writes a one-byte bool, which the U1 marshaling attributes on
                // both accessors also describe.
                bool native = *(byte*)GetNativeValue() != 0;
                System.GC.KeepAlive(this);
                return native;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                *(bool*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 842029409u)]
    public partial class NotificationUIState : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal NotificationUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 842029409u)
        {
        }
        internal unsafe NotificationUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 842029409u)
        {
        }
        protected unsafe NotificationUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected NotificationUIState(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product_platform.NotificationUIState* GetNativePointer() {
            return (product_platform.NotificationUIState*)GetNativeValue();
        }
        public unsafe ulong GuiId {
            get {
                // Same layout and conversion as BalloonUIState.GuiId: a signed 64-bit value at
                // offset zero, exposed as ulong with the bits kept as they are.
                long native = *(long*)GetNativeValue();
                System.GC.KeepAlive(this);
                return (ulong)native;
            }
            set {
                *(long*)GetNativeValue() = (long)value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as NotificationUIState;
            if (other == null) {
                return false;
            }
            // This has the same structure as BalloonUIState.Equals, but the as cast only accepts
            // NotificationUIState, so a BalloonUIState with equal fields still compares unequal.
            var result = GuiId == other.GuiId && ActiveWindows == other.ActiveWindows;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4274449829u)]
    public partial class UINotificationData : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal UINotificationData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 4274449829u)
        {
        }
        internal unsafe UINotificationData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 4274449829u)
        {
        }
        protected unsafe UINotificationData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected UINotificationData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe product_platform.UINotificationData* GetNativePointer() {
            return (product_platform.UINotificationData*)GetNativeValue();
        }
        /// <summary>
        /// Offers the optional payload of the native struct as a copy, following the Try pattern:
        /// the return value says whether value was set.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool TryGetDataCopy(out NorveVia.Platform.NativeInterop.Details.EkaStruct value) {
            // When Module1.HasOptionalValue reports nothing at the native address, value is set to
            // null and false is returned, so callers must check the return before they use value.
            if (!Module1.HasOptionalValue((NativeLayouts.NativeObject*)GetNativeValue()))
            {
                // KeepAlive runs on the early-return path too, so the wrapper stays reachable on
                // both paths out of the method.
                System.GC.KeepAlive(this);
                value = null;
                return false;
            }
            // GetNativeValue is called a second time here. The result is the same address as the
            // one just checked, cast for the copy call.
            product_platform.UINotificationData* ptr = (product_platform.UINotificationData*)GetNativeValue();

            // The result is whatever Module1.CopyOptionalStruct returns for that address, typed
            // only as EkaStruct, so callers that need a concrete wrapper must cast it themselves.
            value = Module1.CopyOptionalStruct((NativeLayouts.NativeObject*)ptr);
            System.GC.KeepAlive(this);
            return true;
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool Equals(object obj) {
            if (obj == null) {
                return false;
            }

            var other = obj as UINotificationData;
            if (other == null) {
                return false;
            }

            // Both native addresses go to Module1.AreOptionalStructsEqual first, and
            // NotificationId and Tag are compared only when the optional parts match. The &&
            // operator skips the remaining fields after the first mismatch.
            var result = Module1.AreOptionalStructsEqual((NativeLayouts.NativeObject*)GetNativeValue(), (NativeLayouts.NativeObject*)other.GetNativeValue()) && NotificationId == other.NotificationId && Tag == other.Tag;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Task {
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3833490127u)]
    public partial class ScheduleDailyPause : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// A wrapper over the native ScheduleDailyPause struct in the task-schedule namespace,
        /// built like the product-platform wrappers with its own id.
        /// </summary>
        internal ScheduleDailyPause(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3833490127u)
        {
        }
        internal unsafe ScheduleDailyPause(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3833490127u)
        {
        }
        protected unsafe ScheduleDailyPause(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected ScheduleDailyPause(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.Task.ScheduleDailyPause* GetNativePointer() {
            return (ksc_settings_compatibility.Task.ScheduleDailyPause*)GetNativeValue();
        }
        /// <summary>
        /// Enable is the byte at offset zero; any nonzero byte reads as true, and the setter writes
        /// a one-byte bool.
        /// </summary>
        public unsafe bool Enable {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                bool native = *(byte*)GetNativeValue() != 0;
                System.GC.KeepAlive(this);
                return native;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                *(bool*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as ScheduleDailyPause;
            if (other == null) {
                return false;
            }
            // The fields are compared in the order Enable, EnableSinceDate, BeginTime, EndTime,
            // and evaluation stops at the first that differs, so two pauses that are both disabled
            // still compare unequal if their times differ.
            var result = Enable == other.Enable && EnableSinceDate == other.EnableSinceDate && BeginTime == other.BeginTime && EndTime == other.EndTime;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3289234265u)]
    public partial class CancelScheduleFrom : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal CancelScheduleFrom(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3289234265u)
        {
        }
        internal unsafe CancelScheduleFrom(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3289234265u)
        {
        }
        protected unsafe CancelScheduleFrom(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected CancelScheduleFrom(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.Task.CancelScheduleFrom* GetNativePointer() {
            return (ksc_settings_compatibility.Task.CancelScheduleFrom*)GetNativeValue();
        }
        /// <summary>
        /// Enable is the byte at offset zero, read and written the same way as
        /// ScheduleDailyPause.Enable.
        /// </summary>
        public unsafe bool Enable {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                bool native = *(byte*)GetNativeValue() != 0;
                System.GC.KeepAlive(this);
                return native;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                *(bool*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as CancelScheduleFrom;
            if (other == null) {
                return false;
            }
            // Equality needs both Enable and Date to match; Date is read only when the Enable
            // flags agree.
            var result = Enable == other.Enable && Date == other.Date;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 136987025u)]
    public partial class ScheduleUserData : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal ScheduleUserData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 136987025u)
        {
        }
        internal unsafe ScheduleUserData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 136987025u)
        {
        }
        protected unsafe ScheduleUserData(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected ScheduleUserData(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.Task.ScheduleUserData* GetNativePointer() {
            return (ksc_settings_compatibility.Task.ScheduleUserData*)GetNativeValue();
        }
        /// <summary>
        /// UseAutorandomization is the byte at offset zero, with the same nonzero-means-true
        /// reading and one-byte write as the other flags.
        /// </summary>
        public unsafe bool UseAutorandomization {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get {
                bool native = *(byte*)GetNativeValue() != 0;
                System.GC.KeepAlive(this);
                return native;
            }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set {
                *(bool*)GetNativeValue() = value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as ScheduleUserData;
            if (other == null) {
                return false;
            }
            // UseAutorandomization is compared before ScheduleTypeEx, and the second field is read
            // only if the flags match.
            var result = UseAutorandomization == other.UseAutorandomization && ScheduleTypeEx == other.ScheduleTypeEx;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 4123266857u)]
    public partial class Schedule : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// A wrapper over the Schedule struct; its Equals reaches into three nested settings
        /// objects as well as its own scalar fields.
        /// </summary>
        internal Schedule(NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 4123266857u)
        {
        }
        internal unsafe Schedule(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 4123266857u)
        {
        }
        protected unsafe Schedule(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected Schedule(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe ksc_settings_compatibility.Task.Schedule* GetNativePointer() {
            return (ksc_settings_compatibility.Task.Schedule*)GetNativeValue();
        }
        public unsafe ScheduleMode Mode {
            get {
                // Mode is a 32-bit int at offset zero, cast straight to ScheduleMode with no range
                // check, so an integer that matches no named member still comes back as that enum
                // value.
                int native = *(int*)GetNativeValue();
                System.GC.KeepAlive(this);
                return (ScheduleMode)native;
            }
            set {
                *(int*)GetNativeValue() = (int)value;
                System.GC.KeepAlive(this);
            }
        }
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            var other = obj as Schedule;
            if (other == null) {
                return false;
            }
            // Scalar fields are compared with == from Mode onward. DailyPause, CancelFrom and
            // UserData come last and are compared through their own Equals overrides, so their
            // field-by-field checks decide the result. The && chain stops at the first mismatch,
            // which leaves later fields and nested objects unread.
            var result = Mode == other.Mode && Type == other.Type && Every == other.Every && Minutes == other.Minutes && Hours == other.Hours && Days == other.Days && Weeks == other.Weeks && Months == other.Months && WeekDays == other.WeekDays && UseTime == other.UseTime && FirstRunTime == other.FirstRunTime && LastRunTime == other.LastRunTime && RaiseIfSkipped == other.RaiseIfSkipped && StartDelta == other.StartDelta && PrepareStartDelta == other.PrepareStartDelta && WorkingTimeout == other.WorkingTimeout && StartDelay == other.StartDelay && NeedInternet == other.NeedInternet && ExtScheduleFlags == other.ExtScheduleFlags && DailyPause.Equals(other.DailyPause) && CancelFrom.Equals(other.CancelFrom) && UserData.Equals(other.UserData);
            // Keeps both schedules reachable until the long comparison chain, including the nested
            // Equals calls, has finished reading native memory.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
