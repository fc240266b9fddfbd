/*
 * Exposes native reporting records as managed classes whose properties read and write fixed byte
 * offsets inside a native block obtained from m_holder.GetValue(). Classes derive from
 * ReportRecord, whose subclasses here put their first own field at offset 88, or from
 * ProfileReport, whose subclasses put theirs at 208. The object-quarantine family stacks further
 * subclasses that add one field at offset 256. Embedded structs such as User,
 * ModifyInstallationResult and NetworkIsolationSettings are returned as new wrappers built from
 * the parent's holder plus the field's address, and their setters copy field by field from another
 * wrapper's memory. Each Equals override checks the runtime type, chains to base.Equals where
 * there is a base report, and then compares this type's own fields, with GC.KeepAlive keeping the
 * wrappers reachable while raw pointers are in use.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;

using NorveVia.Platform.NativeInterop.Eka.Xdr;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1921946823u)]
    public partial class IocScannerProfileReport : ProfileReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the start of the native block cast to the IocScannerProfileReport layout; no
        /// offset is added, so the pointer also covers the inherited ProfileReport part.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.IocScannerProfileReport* v() {
           return (global::product.subsystem.reporting.IocScannerProfileReport*)m_holder.GetValue();
        }

        /// <summary>
        /// TaskDescription is read-only and starts at offset 208, the first offset after the
        /// ProfileReport part in every ProfileReport subclass here.
        /// </summary>
        public unsafe string TaskDescription
        {
            get {
                // Passes the field's address to CLIStubs.vau and builds a new managed string from
                // the result, so each read returns a separate string object.
                var res = new string( CLIStubs.vau( (CLIStubs.ei *)( (IntPtr)m_holder.GetValue() + 208) ) ) ;
                // Keeps this wrapper reachable until the native read has finished; without it the
                // object could be collected while only the raw pointer taken from m_holder is
                // still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
        }
        
        /// <summary>
        /// Returns false for null or for objects that are not IocScannerProfileReport; otherwise
        /// the ProfileReport part must compare equal and the task descriptions must match by string
        /// value.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            // The as-cast also accepts instances of derived types, in which case only the fields
            // known to this class are compared.
            var structObj = obj as IocScannerProfileReport;
            if(structObj == null) {
                return false;
            }

            {
                var TaskDescriptionCasted = structObj.TaskDescription;
                // Because && short-circuits, a base mismatch skips the string comparison, though
                // both descriptions have already been read by then.
                var result = base.Equals(structObj) && ( TaskDescription == TaskDescriptionCasted );
                GC.KeepAlive(this);
                // obj is kept alive as well, because its native memory was read through structObj.
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 1982233177u)]
    public partial class IocScannerReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the block start cast to the IocScannerReport layout; field offsets below are
        /// counted from this same address.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.IocScannerReport* v() {
           return (global::product.subsystem.reporting.IocScannerReport*)m_holder.GetValue();
        }

        /// <summary>
        /// User is embedded at offset 88 and runs up to SessionId at 124. The setter writes User's
        /// int at +32, which is absolute offset 120.
        /// </summary>
        public unsafe User User
        {
            get {
                global::product.subsystem.reporting.IocScannerReport* structPointer = (global::product.subsystem.reporting.IocScannerReport*)m_holder.GetValue();
                // Builds a new User wrapper from this object's holder and the address 88 bytes
                // into the block, so each call returns a different wrapper object.
                var result = new User(m_holder, (void*)( (IntPtr)structPointer + 88 ) );
                GC.KeepAlive(this);
                return result;
            }
            set {
                // Starts from the block base cast to User*. The cast alone does not address the
                // User field; the +88 step further down does.
                global::product.subsystem.reporting.User* structPointer    = (global::product.subsystem.reporting.User*)( m_holder.GetValue() );
                // value must not be null, because its m_holder is dereferenced here to get the
                // source address.
                global::product.subsystem.reporting.User* valuePtr         = (global::product.subsystem.reporting.User*)value.m_holder.GetValue();;
                
                structPointer = ( global::product.subsystem.reporting.User*)( (IntPtr)structPointer + 88 );
                // The leading part of User is handed to CLIStubs.abxi with the matching source
                // address. The 4-byte field at +32 is then copied directly, landing at 88 + 32 =
                // 120 in this record.
                CLIStubs.abxi( (CLIStubs.ei *)structPointer, (CLIStubs.ei *)valuePtr ) ;
                *(int*)(  (IntPtr)structPointer + 32  )=*(int*)(  (IntPtr)valuePtr + 32  );
                
                GC.KeepAlive(this);
                // value's memory is read through valuePtr, so value is kept reachable until the
                // copy is done.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// SessionId is a 4-byte field at offset 124, stored as int and exposed as uint.
        /// </summary>
        public unsafe uint SessionId
        {
            get {
                var res = *(int*)(  (IntPtr)m_holder.GetValue() + 124  );
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                // The int-to-uint cast keeps the bit pattern, so a stored -1 reads back as
                // 4294967295.
                return (uint)res;
            }
            // (int)value also keeps the bits: 4294967295 is stored as -1 and reads back unchanged
            // through the getter.
            set {
                *(int*)(  (IntPtr)m_holder.GetValue() + 124  )=(int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TaskDescription is read-only and follows SessionId at 124 + 4 = 128.
        /// </summary>
        public unsafe string TaskDescription
        {
            get {
                var res = new string( CLIStubs.vau( (CLIStubs.ei *)( (IntPtr)m_holder.GetValue() + 128) ) ) ;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as IocScannerReport;
            if(structObj == null) {
                return false;
            }

            {
                var UserCasted = structObj.User;
                var TaskDescriptionCasted = structObj.TaskDescription;
                // Fields are compared in layout order after the base. User is compared with
                // User.Equals, while the uint and string fields use ==, which compares strings by
                // value.
                var result = base.Equals(structObj) && User.Equals((object)UserCasted) && ( SessionId == structObj.SessionId ) && ( TaskDescription == TaskDescriptionCasted );
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    /// <summary>
    /// ModifyInstallationResult is a plain EkaStruct with Code at offset 0 and Description at
    /// offset 4. ModifyInstallationReport embeds one at offset 124.
    /// </summary>
    [NativeStructInfo(Id = 3878536829u)]
    public class ModifyInstallationResult : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Wraps a struct held directly by holder and tags it with the same id as its
        /// NativeStructInfo attribute.
        /// </summary>
        internal ModifyInstallationResult(IStructHolder holder)
        : base(holder, 3878536829u) { }

        /// <summary>
        /// Views a struct that sits at pointer inside memory held by owner.
        /// ModifyInstallationReport.Result uses this form with its own holder and the address at
        /// offset 124.
        /// </summary>
        internal unsafe ModifyInstallationResult(IStructHolder owner, void* pointer)
        : base(owner, pointer, 3878536829u) { }

        /// <summary>
        /// The protected forms let a derived type pass its own id instead of 3878536829u.
        /// </summary>
        protected unsafe ModifyInstallationResult(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id) { }

        protected ModifyInstallationResult(IStructHolder holder, uint id)
        : base(holder, id) { }

        /// <summary>
        /// Returns the struct's own base address, which is also the address of Code.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.ModifyInstallationResult* v() {
           return (global::product.subsystem.reporting.ModifyInstallationResult*)m_holder.GetValue();
        }

        /// <summary>
        /// Code is the first 4 bytes of the struct, read as int and returned as uint with the same
        /// bits.
        /// </summary>
        public unsafe uint Code
        {
            get {
                var res = *(int*)m_holder.GetValue();
                GC.KeepAlive(this);
                return (uint)res;
            }
            set {
                *(int*)m_holder.GetValue()=(int)value;
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Description is read-only and starts at offset 4, right after Code.
        /// </summary>
        public unsafe string Description
        {
            get {
                var res = new string( CLIStubs.vau( (CLIStubs.ei *)( (IntPtr)m_holder.GetValue() + 4) ) ) ;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as ModifyInstallationResult;
            if(structObj == null) {
                return false;
            }

            {
                var DescriptionCasted = structObj.Description;
                // No base.Equals is chained here; Code and Description alone decide the result,
                // with Description compared by string value.
                var result = (Code == structObj.Code) && ( Description == DescriptionCasted );
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 812151018u)]
    public partial class ModifyInstallationReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the block start cast to the ModifyInstallationReport layout, which holds User at
        /// 88 and Result at 124.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.ModifyInstallationReport* v() {
           return (global::product.subsystem.reporting.ModifyInstallationReport*)m_holder.GetValue();
        }

        /// <summary>
        /// User is at offset 88, as in IocScannerReport, and Result begins at 124.
        /// </summary>
        public unsafe User User
        {
            get {
                global::product.subsystem.reporting.ModifyInstallationReport* structPointer = (global::product.subsystem.reporting.ModifyInstallationReport*)m_holder.GetValue();
                // Returns a new User wrapper over offset 88 built from this object's holder.
                var result = new User(m_holder, (void*)( (IntPtr)structPointer + 88 ) );
                GC.KeepAlive(this);
                return result;
            }
            set {
                global::product.subsystem.reporting.User* structPointer    = (global::product.subsystem.reporting.User*)( m_holder.GetValue() );
                // value must not be null, because its m_holder supplies the source address.
                global::product.subsystem.reporting.User* valuePtr         = (global::product.subsystem.reporting.User*)value.m_holder.GetValue();;
                
                structPointer = ( global::product.subsystem.reporting.User*)( (IntPtr)structPointer + 88 );
                // Copies the leading User part through CLIStubs.abxi, then copies the int at +32
                // directly to absolute offset 120.
                CLIStubs.abxi( (CLIStubs.ei *)structPointer, (CLIStubs.ei *)valuePtr ) ;
                *(int*)(  (IntPtr)structPointer + 32  )=*(int*)(  (IntPtr)valuePtr + 32  );
                
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Result is an embedded ModifyInstallationResult at offset 124, so its Code is at 124 and
        /// its Description at 128.
        /// </summary>
        public unsafe ModifyInstallationResult Result
        {
            get {
                global::product.subsystem.reporting.ModifyInstallationReport* structPointer = (global::product.subsystem.reporting.ModifyInstallationReport*)m_holder.GetValue();
                // Uses the internal owner-plus-pointer constructor, passing this object's holder
                // as owner.
                var result = new ModifyInstallationResult(m_holder, (void*)( (IntPtr)structPointer + 124 ) );
                GC.KeepAlive(this);
                return result;
            }
            set {
                global::product.subsystem.reporting.ModifyInstallationResult* structPointer    = (global::product.subsystem.reporting.ModifyInstallationResult*)( m_holder.GetValue() );
                // value must not be null, since value.m_holder is read for the source address.
                global::product.subsystem.reporting.ModifyInstallationResult* valuePtr         = (global::product.subsystem.reporting.ModifyInstallationResult*)value.m_holder.GetValue();;
                
                // Moves the destination from the block base to the Result field at offset 124.
                structPointer = ( global::product.subsystem.reporting.ModifyInstallationResult*)( (IntPtr)structPointer + 124 );
                *(int*)structPointer=*(int*)valuePtr;
                // The Description part is handed to CLIStubs.abxi at destination 124 + 4 = 128 and
                // source offset 4, after Code has been copied as a plain int.
                CLIStubs.abxi( (CLIStubs.ei *)(  (IntPtr)structPointer + 4  ), (CLIStubs.ei *)(  (IntPtr)valuePtr + 4  ) ) ;
                
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as ModifyInstallationReport;
            if(structObj == null) {
                return false;
            }

            {
                var UserCasted = structObj.User;
                var ResultCasted = structObj.Result;
                // Both embedded structs are compared through their own Equals overrides, so Result
                // counts only Code and Description.
                var result = base.Equals(structObj) && User.Equals((object)UserCasted) && Result.Equals((object)ResultCasted);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 2037999897u)]
    public partial class QuarantineStorageFullReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// This type declares no fields of its own, so the block holds only the ReportRecord part
        /// that base members read.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.QuarantineStorageFullReport* v() {
           return (global::product.subsystem.reporting.QuarantineStorageFullReport*)m_holder.GetValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as QuarantineStorageFullReport;
            if(structObj == null) {
                return false;
            }

            {
                // With no fields of its own, the result is the ReportRecord comparison once the
                // type check above has passed.
                var result = base.Equals(structObj);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 254000579u)]
    public partial class QuarantineStorageThresholdReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Like QuarantineStorageFullReport, this type adds no fields to the ReportRecord layout.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.QuarantineStorageThresholdReport* v() {
           return (global::product.subsystem.reporting.QuarantineStorageThresholdReport*)m_holder.GetValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as QuarantineStorageThresholdReport;
            if(structObj == null) {
                return false;
            }

            {
                // Equality reduces to base.Equals after the QuarantineStorageThresholdReport type
                // check.
                var result = base.Equals(structObj);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 2869967333u)]
    public partial class NetworkIsolationReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the block start; ClientId is the only field this type adds to ReportRecord.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.NetworkIsolationReport* v() {
           return (global::product.subsystem.reporting.NetworkIsolationReport*)m_holder.GetValue();
        }

        /// <summary>
        /// ClientId is 4 bytes at offset 88, stored as int and exposed as uint with the bit pattern
        /// unchanged.
        /// </summary>
        public unsafe uint ClientId
        {
            get {
                var res = *(int*)(  (IntPtr)m_holder.GetValue() + 88  );
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)res;
            }
            set {
                *(int*)(  (IntPtr)m_holder.GetValue() + 88  )=(int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as NetworkIsolationReport;
            if(structObj == null) {
                return false;
            }

            {
                // ClientId is compared as uint after the ReportRecord part matches.
                var result = base.Equals(structObj) && ( ClientId == structObj.ClientId );
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    /// <summary>
    /// NetworkIsolationSettings is a plain EkaStruct with IsolationDuration at offset 0 and a
    /// one-byte RulesChanged flag at offset 4. NetworkIsolationProfileSettingsReport embeds one at
    /// offset 208.
    /// </summary>
    [NativeStructInfo(Id = 147323275u)]
    public class NetworkIsolationSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Wraps a struct held directly by holder, tagged with the id from the NativeStructInfo
        /// attribute.
        /// </summary>
        internal NetworkIsolationSettings(IStructHolder holder)
        : base(holder, 147323275u) { }

        /// <summary>
        /// Views a struct embedded at pointer inside memory held by owner.
        /// NetworkIsolationProfileSettingsReport.Settings builds its wrapper this way.
        /// </summary>
        internal unsafe NetworkIsolationSettings(IStructHolder owner, void* pointer)
        : base(owner, pointer, 147323275u) { }

        /// <summary>
        /// The protected forms let a derived type supply its own id.
        /// </summary>
        protected unsafe NetworkIsolationSettings(IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id) { }

        protected NetworkIsolationSettings(IStructHolder holder, uint id)
        : base(holder, id) { }

        unsafe internal global::product.subsystem.reporting.NetworkIsolationSettings* v() {
           return (global::product.subsystem.reporting.NetworkIsolationSettings*)m_holder.GetValue();
        }

        /// <summary>
        /// IsolationDuration occupies the first 4 bytes. Values above int.MaxValue are stored as
        /// negative ints and read back unchanged through the uint casts.
        /// </summary>
        public unsafe uint IsolationDuration
        {
            get {
                var res = *(int*)m_holder.GetValue();
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)res;
            }
            set {
                *(int*)m_holder.GetValue()=(int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe bool RulesChanged
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                // Any nonzero byte reads as true, so a native byte of 2 is reported as true.
                var res = *(byte*)(  (IntPtr)m_holder.GetValue() + 4  ) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }

            // Writes value as a one-byte bool at offset 4, the same byte the getter tests.
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                *(bool*)(  (IntPtr)m_holder.GetValue() + 4  )=value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as NetworkIsolationSettings;
            if(structObj == null) {
                return false;
            }

            {
                // No base.Equals is chained. RulesChanged values are compared after the getter has
                // turned them into bools, so stored bytes 1 and 2 count as equal.
                var result = (IsolationDuration == structObj.IsolationDuration) && ( RulesChanged == structObj.RulesChanged );
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 3061690952u)]
    public partial class NetworkIsolationProfileSettingsReport : ProfileReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the block start; the embedded settings begin 208 bytes in, after the
        /// ProfileReport part.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.NetworkIsolationProfileSettingsReport* v() {
           return (global::product.subsystem.reporting.NetworkIsolationProfileSettingsReport*)m_holder.GetValue();
        }

        /// <summary>
        /// Settings has only a getter and returns a new wrapper over offset 208 built from this
        /// object's holder.
        /// </summary>
        public unsafe NetworkIsolationSettings Settings
        {
            get {
                global::product.subsystem.reporting.NetworkIsolationProfileSettingsReport* structPointer = (global::product.subsystem.reporting.NetworkIsolationProfileSettingsReport*)m_holder.GetValue();
                var result = new NetworkIsolationSettings(m_holder, (void*)( (IntPtr)structPointer + 208 ) );
                GC.KeepAlive(this);
                return result;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as NetworkIsolationProfileSettingsReport;
            if(structObj == null) {
                return false;
            }

            {
                var SettingsCasted = structObj.Settings;
                // Settings is compared through NetworkIsolationSettings.Equals, which looks only
                // at duration and flag.
                var result = base.Equals(structObj) && Settings.Equals((object)SettingsCasted);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 3408830485u)]
    public partial class ObjectQuarantineReport : ReportRecord, IUnknownStruct
    {
        /// <summary>
        /// Returns the block start; ObjectQuarantineReport's own fields run from offset 88 to the
        /// TaskDescription field at 220.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.ObjectQuarantineReport* v() {
           return (global::product.subsystem.reporting.ObjectQuarantineReport*)m_holder.GetValue();
        }

        /// <summary>
        /// FilePath, Md5FileHash and Sha256FileHash are read-only string fields at offsets 88, 120
        /// and 152, each 32 bytes after the previous one.
        /// </summary>
        public unsafe string FilePath
        {
            get {
                var res = new string( CLIStubs.vau( (CLIStubs.ei *)( (IntPtr)m_holder.GetValue() + 88) ) ) ;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
        }


        /// <summary>
        /// Md5FileHash is at 120, which is 88 + 32.
        /// </summary>
        public unsafe string Md5FileHash
        {
            get {
                var res = new string( CLIStubs.vau( (CLIStubs.ei *)( (IntPtr)m_holder.GetValue() + 120) ) ) ;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
        }


        /// <summary>
        /// Sha256FileHash is at 152, which is 120 + 32.
        /// </summary>
        public unsafe string Sha256FileHash
        {
            get {
                var res = new string( CLIStubs.vau( (CLIStubs.ei *)( (IntPtr)m_holder.GetValue() + 152) ) ) ;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
        }

        /// <summary>
        /// User is at offset 184, which is 152 + 32, so its int at +32 lies at absolute offset 216.
        /// </summary>
        public unsafe User User
        {
            get {
                global::product.subsystem.reporting.ObjectQuarantineReport* structPointer = (global::product.subsystem.reporting.ObjectQuarantineReport*)m_holder.GetValue();
                var result = new User(m_holder, (void*)( (IntPtr)structPointer + 184 ) );
                GC.KeepAlive(this);
                return result;
            }
            set {
                // The destination starts at the block base and is moved to offset 184 before
                // copying.
                global::product.subsystem.reporting.User* structPointer    = (global::product.subsystem.reporting.User*)( m_holder.GetValue() );
                global::product.subsystem.reporting.User* valuePtr         = (global::product.subsystem.reporting.User*)value.m_holder.GetValue();;
                
                structPointer = ( global::product.subsystem.reporting.User*)( (IntPtr)structPointer + 184 );
                // Copies User's leading part through CLIStubs.abxi, then its int at +32; value
                // must not be null.
                CLIStubs.abxi( (CLIStubs.ei *)structPointer, (CLIStubs.ei *)valuePtr ) ;
                *(int*)(  (IntPtr)structPointer + 32  )=*(int*)(  (IntPtr)valuePtr + 32  );
                
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// TaskDescription follows User at 220. The subclasses below put their own field at 256.
        /// </summary>
        public unsafe string TaskDescription
        {
            get {
                var res = new string( CLIStubs.vau( (CLIStubs.ei *)( (IntPtr)m_holder.GetValue() + 220) ) ) ;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as ObjectQuarantineReport;
            if(structObj == null) {
                return false;
            }

            {
                var FilePathCasted = structObj.FilePath;
                var Md5FileHashCasted = structObj.Md5FileHash;
                var Sha256FileHashCasted = structObj.Sha256FileHash;
                var UserCasted = structObj.User;
                var TaskDescriptionCasted = structObj.TaskDescription;
                // All five fields are compared, strings by value and User through User.Equals. A
                // derived object passed in is judged on these fields only.
                var result = base.Equals(structObj) && ( FilePath == FilePathCasted ) && ( Md5FileHash == Md5FileHashCasted ) && ( Sha256FileHash == Sha256FileHashCasted ) && User.Equals((object)UserCasted) && ( TaskDescription == TaskDescriptionCasted );
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 4280863904u)]
    public partial class ObjectQuarantineSuccessReport : ObjectQuarantineReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the block start; this type adds one field at 256, past everything
        /// ObjectQuarantineReport reads.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.ObjectQuarantineSuccessReport* v() {
           return (global::product.subsystem.reporting.ObjectQuarantineSuccessReport*)m_holder.GetValue();
        }

        /// <summary>
        /// SkipResponseReason is stored as an int at offset 256 and converted through uint to the
        /// enum, so a stored value need not match a named member.
        /// </summary>
        public unsafe Eka.Xdr.Agent.Response.SkipResponseReason SkipResponseReason
        {
            get {
                var res = *(int*)(  (IntPtr)m_holder.GetValue() + 256  );
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (Eka.Xdr.Agent.Response.SkipResponseReason)(uint)res;
            }
            // The enum is converted to uint and then to int, which keeps the bit pattern the
            // getter reverses.
            set {
                *(int*)(  (IntPtr)m_holder.GetValue() + 256  )=(int)((uint)value);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as ObjectQuarantineSuccessReport;
            if(structObj == null) {
                return false;
            }

            {
                // Compares SkipResponseReason after the full ObjectQuarantineReport comparison in
                // base.Equals.
                var result = base.Equals(structObj) && ( SkipResponseReason == structObj.SkipResponseReason );
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 184721798u)]
    public partial class EDRObjectQuarantineSuccessReport : ObjectQuarantineSuccessReport, IUnknownStruct
    {
        /// <summary>
        /// Adds nothing to the ObjectQuarantineSuccessReport layout.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.EDRObjectQuarantineSuccessReport* v() {
           return (global::product.subsystem.reporting.EDRObjectQuarantineSuccessReport*)m_holder.GetValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as EDRObjectQuarantineSuccessReport;
            if(structObj == null) {
                return false;
            }

            {
                // After the type check, the result is the whole ObjectQuarantineSuccessReport
                // comparison, including SkipResponseReason.
                var result = base.Equals(structObj);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 1534979801u)]
    public partial class EDRObjectQuarantineFailReport : ObjectQuarantineReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the block start; this type derives from ObjectQuarantineReport, not from
        /// ObjectQuarantineSuccessReport.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.EDRObjectQuarantineFailReport* v() {
           return (global::product.subsystem.reporting.EDRObjectQuarantineFailReport*)m_holder.GetValue();
        }

        /// <summary>
        /// Result is a signed int at offset 256, the offset the success branch uses for
        /// SkipResponseReason. The wrapper's type decides how that slot is read.
        /// </summary>
        public unsafe int Result
        {
            get {
                var res = *(int*)(  (IntPtr)m_holder.GetValue() + 256  );
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
            set {
                *(int*)(  (IntPtr)m_holder.GetValue() + 256  )=(int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as EDRObjectQuarantineFailReport;
            if(structObj == null) {
                return false;
            }

            {
                // Result is compared as a signed int after the ObjectQuarantineReport fields
                // match.
                var result = base.Equals(structObj) && ( Result == structObj.Result );
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 2402260399u)]
    public partial class EDRObjectQuarantineDeleteReport : ObjectQuarantineSuccessReport, IUnknownStruct
    {
        /// <summary>
        /// Adds nothing to the ObjectQuarantineSuccessReport layout.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.EDRObjectQuarantineDeleteReport* v() {
           return (global::product.subsystem.reporting.EDRObjectQuarantineDeleteReport*)m_holder.GetValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as EDRObjectQuarantineDeleteReport;
            if(structObj == null) {
                return false;
            }

            {
                // Equality is the ObjectQuarantineSuccessReport comparison once obj is an
                // EDRObjectQuarantineDeleteReport.
                var result = base.Equals(structObj);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 608290175u)]
    public partial class EDRObjectQuarantineDeleteOnRebootReport : ObjectQuarantineSuccessReport, IUnknownStruct
    {
        /// <summary>
        /// Adds nothing to the ObjectQuarantineSuccessReport layout.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.EDRObjectQuarantineDeleteOnRebootReport* v() {
           return (global::product.subsystem.reporting.EDRObjectQuarantineDeleteOnRebootReport*)m_holder.GetValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as EDRObjectQuarantineDeleteOnRebootReport;
            if(structObj == null) {
                return false;
            }

            {
                // Equality is the inherited success-report comparison after the type check.
                var result = base.Equals(structObj);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 473471978u)]
    public partial class SandboxObjectQuarantineSuccessReport : ObjectQuarantineSuccessReport, IUnknownStruct
    {
        /// <summary>
        /// Adds nothing to the ObjectQuarantineSuccessReport layout.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.SandboxObjectQuarantineSuccessReport* v() {
           return (global::product.subsystem.reporting.SandboxObjectQuarantineSuccessReport*)m_holder.GetValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as SandboxObjectQuarantineSuccessReport;
            if(structObj == null) {
                return false;
            }

            {
                // Equality is the inherited success-report comparison after the type check.
                var result = base.Equals(structObj);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 2859074183u)]
    public partial class SandboxObjectQuarantineFailReport : ObjectQuarantineReport, IUnknownStruct
    {
        /// <summary>
        /// Returns the block start; like EDRObjectQuarantineFailReport, this type derives directly
        /// from ObjectQuarantineReport.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.SandboxObjectQuarantineFailReport* v() {
           return (global::product.subsystem.reporting.SandboxObjectQuarantineFailReport*)m_holder.GetValue();
        }

        /// <summary>
        /// Result is a signed int at offset 256, stored and returned without conversion.
        /// </summary>
        public unsafe int Result
        {
            get {
                var res = *(int*)(  (IntPtr)m_holder.GetValue() + 256  );
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return res;
            }
            set {
                *(int*)(  (IntPtr)m_holder.GetValue() + 256  )=(int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as SandboxObjectQuarantineFailReport;
            if(structObj == null) {
                return false;
            }

            {
                // Result is compared after the ObjectQuarantineReport fields match.
                var result = base.Equals(structObj) && ( Result == structObj.Result );
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 44808753u)]
    public partial class SandboxObjectQuarantineDeleteReport : ObjectQuarantineSuccessReport, IUnknownStruct
    {
        /// <summary>
        /// Adds nothing to the ObjectQuarantineSuccessReport layout.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.SandboxObjectQuarantineDeleteReport* v() {
           return (global::product.subsystem.reporting.SandboxObjectQuarantineDeleteReport*)m_holder.GetValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as SandboxObjectQuarantineDeleteReport;
            if(structObj == null) {
                return false;
            }

            {
                // Equality is the inherited success-report comparison once obj is a
                // SandboxObjectQuarantineDeleteReport.
                var result = base.Equals(structObj);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }

    [NativeStructInfo(Id = 3957917732u)]
    public partial class SandboxObjectQuarantineDeleteOnRebootReport : ObjectQuarantineSuccessReport, IUnknownStruct
    {
        /// <summary>
        /// Adds nothing to the ObjectQuarantineSuccessReport layout.
        /// </summary>
        unsafe internal global::product.subsystem.reporting.SandboxObjectQuarantineDeleteOnRebootReport* v() {
           return (global::product.subsystem.reporting.SandboxObjectQuarantineDeleteOnRebootReport*)m_holder.GetValue();
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null) {
                return false;
            }

            var structObj = obj as SandboxObjectQuarantineDeleteOnRebootReport;
            if(structObj == null) {
                return false;
            }

            {
                // Equality is the inherited success-report comparison after the type check,
                // including SkipResponseReason at offset 256.
                var result = base.Equals(structObj);
                GC.KeepAlive(this);
                GC.KeepAlive(obj);
                return result;
            }
        }
    }
}
