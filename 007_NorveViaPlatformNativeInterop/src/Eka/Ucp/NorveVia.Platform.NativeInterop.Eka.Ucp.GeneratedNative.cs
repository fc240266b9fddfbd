/*
 * Managed classes that read and write native structs through raw pointers. Each class gets its
 * memory from the struct holder in m_holder: every accessor casts m_holder.GetValue() to the
 * matching native layout and reads one field. Native strings, times, optionals and vectors are
 * turned into managed strings, DateTime values, Option values and lists. Nested structs come back
 * as new wrapper objects that share the parent's holder, and setters copy native data from the
 * assigned wrapper's memory into this one. Equals compares fields in a fixed order and stops at
 * the first mismatch, and every accessor calls GC.KeepAlive so its wrapper stays reachable while a
 * raw pointer into holder memory is in use.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp {
    using NorveVia.UI.Framework.Eka.Optional;

    /// <summary>
    /// Wrapper for the native SecretCodeParams struct. It has two times converted by separate
    /// helpers, a length and a remaining-attempt count stored as int but shown as uint, a read-only
    /// masked phone string, an optional server time and an optional NextRetryParams. Both internal
    /// constructors pass the attribute's Id to the base, so every instance created through them
    /// carries that Id.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2202409218u)]
    public class SecretCodeParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// Holder-only form: the base gets no pointer. As with the other forms, every accessor
        /// reaches the struct by casting m_holder.GetValue().
        /// </summary>
        internal SecretCodeParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 2202409218u) {
        }
        
        /// <summary>
        /// Pointer form: owner is the holder whose memory contains the struct, and pointer is the
        /// struct's address inside it. AuthFactorParams.SecretCodeParams calls it with the address
        /// of its embedded field.
        /// </summary>
        internal unsafe SecretCodeParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 2202409218u) {
        }
        
        /// <summary>
        /// The protected forms let a derived class pass its own Id in place of the one in the
        /// attribute. The internal forms above always use the attribute's Id.
        /// </summary>
        protected unsafe SecretCodeParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected SecretCodeParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        /// <summary>
        /// Returns the typed raw pointer without keeping anything alive. A caller that keeps the
        /// pointer must keep this wrapper reachable, for example with its own GC.KeepAlive, until
        /// its last use of the pointer.
        /// </summary>
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()));
        }
        
        public unsafe System.DateTime SecretCodeExpirationTime {
            get {
                // The native datetime_t is copied into this local before conversion, so
                // ucp.SecretCodeExpirationTimeFromNative works on a copy and not on holder memory.
                eka.types.datetime_t nativeTime;
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()));
                nativeTime = native->SecretCodeExpirationTime;
                System.DateTime result = ucp.SecretCodeExpirationTimeFromNative(nativeTime);
                // GC.KeepAlive after the read keeps this wrapper, and the holder it references,
                // reachable until the raw pointer above is no longer used. Without it the
                // collector could treat the wrapper as dead as soon as GetValue returns.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Read-only, like the expiration time. It is converted by
        /// ucp.SecretCodeBackoffTimeFromNative, which is a different helper from the one used for
        /// SecretCodeExpirationTime, so the two values are not produced by the same conversion
        /// call.
        /// </summary>
        public unsafe System.DateTime SecretCodeRenewTime {
            get {
                eka.types.datetime_t nativeTime;
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()));
                nativeTime = native->SecretCodeRenewTime;
                System.DateTime result = ucp.SecretCodeBackoffTimeFromNative(nativeTime);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// The native field is an int and is exposed as uint by a plain cast. In an unchecked
        /// context the bits are reinterpreted: native -1 reads as 4294967295, and a native value of
        /// 6 reads as 6.
        /// </summary>
        public unsafe uint SecretCodeLength {
            get {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()));
                int result = native->SecretCodeLength;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return ((uint)(result));
            }
            // The setter casts back to int the same way. In an unchecked context, assigning
            // 3000000000 stores -1294967296, and reading it again gives 3000000000.
            set {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()));
                native->SecretCodeLength = ((int)(value));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        
        public unsafe string MaskedPhoneNumber {
            get {
                // Takes the address of the embedded string16_t rather than copying the struct. new
                // string copies the characters returned by ucp.c_str up to the terminating null,
                // so the returned string does not depend on native memory afterwards. There is no
                // setter.
                eka.types.string16_t* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()))->MaskedPhoneNumber;
                string result = new string(ucp.c_str(field));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Same int-to-uint mapping as SecretCodeLength in both directions. For example, a native
        /// count of 2 reads as 2u, and assigning 0 writes 0.
        /// </summary>
        public unsafe uint RemainedIncorrectInputCount {
            get {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()));
                int result = native->RemainedIncorrectInputCount;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return ((uint)(result));
            }
            set {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()));
                native->RemainedIncorrectInputCount = ((int)(value));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        
        public unsafe System.Nullable<System.DateTime> ServerTime {
            get {
                // The address of the optional field goes to ucp.TryUnboxTime, which produces the
                // nullable DateTime returned here. The property has no setter.
                eka.OptionalTime* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()))->ServerTime;
                System.Nullable<System.DateTime> result = ucp.TryUnboxTime(field);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// The property shares its name with the NextRetryParams type. Inside
        /// Option&lt;NextRetryParams&gt; the name resolves to the type. Each read builds a new
        /// Option.
        /// </summary>
        public unsafe Option<NextRetryParams> NextRetryParams {
            get {
                Option<NextRetryParams> result;
                eka.OptionalNextRetryParams* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(this.m_holder.GetValue()))->NextRetryParams;
                // IsEmpty is checked first, so ucp.Value is only called on an optional that holds
                // a value. For a filled optional, ucp.ToManaged converts the contained native
                // value before it is wrapped in Some.
                if (ucp.IsEmpty(field)) {
                    result = Option.None<NextRetryParams>();
                } else {
                    result = Option.Some<NextRetryParams>(ucp.ToManaged(ucp.Value(field)));
                }
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// MarshalAs U1 marshals the bool result as one byte if this method is called across the
        /// native boundary. Fields are compared in the order expiration, renew, length, phone,
        /// remaining count, server time, retry. Each later group is read only if every earlier
        /// comparison matched.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            bool result = false;
            // Null, and any object that is not a SecretCodeParams, returns false before any native
            // memory is read. The `as` cast also accepts instances of derived classes.
            if ((obj == null)) {
                return false;
            }
            SecretCodeParams other = (obj as SecretCodeParams);
            if ((other == null)) {
                return false;
            }
            System.DateTime thisExpiration = this.SecretCodeExpirationTime;
            System.DateTime otherExpiration = other.SecretCodeExpirationTime;
            // DateTime.Equals compares ticks only. Two times with equal ticks but different Kind
            // therefore count as equal.
            if (thisExpiration.Equals(otherExpiration)) {
                System.DateTime thisRenew = this.SecretCodeRenewTime;
                System.DateTime otherRenew = other.SecretCodeRenewTime;
                // String == is an ordinal comparison. The uint comparisons use the cast values, so
                // equal native ints always match.
                if (((thisRenew.Equals(otherRenew) 
                            && (this.SecretCodeLength == other.SecretCodeLength)) 
                            && (this.MaskedPhoneNumber == other.MaskedPhoneNumber)) 
                            && (this.RemainedIncorrectInputCount == other.RemainedIncorrectInputCount)) {
                    System.Nullable<System.DateTime> thisServerTime = this.ServerTime;
                    System.Nullable<System.DateTime> otherServerTime = other.ServerTime;
                    // Nullable Equals treats two nulls as equal and a null compared with a value
                    // as unequal. Two values are equal when their DateTime ticks match.
                    if (thisServerTime.Equals(otherServerTime)) {
                        Option<NextRetryParams> thisRetry = this.NextRetryParams;
                        Option<NextRetryParams> otherRetry = other.NextRetryParams;
                        // Comparing the two options is left to Option's own Equals. Whether two
                        // Some values compare their NextRetryParams contents depends on that type.
                        if (thisRetry.Equals(otherRetry)) {
                            result = true;
                        }
                    }
                }
            }
            // result stays false unless every nested comparison passed. obj is kept alive as well
            // as this, because other's native memory was read through other's holder.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Wrapper for the native AuthFactorParams struct. It has a read-only active factor string, a
    /// list of available factor names and an embedded SecretCodeParams that can be read as a view
    /// or replaced by copying.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 89246475u)]
    public class AuthFactorParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        /// <summary>
        /// As in SecretCodeParams, the internal constructors fix the Id from the attribute, and the
        /// protected ones take it from a derived class.
        /// </summary>
        internal AuthFactorParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 89246475u) {
        }
        
        internal unsafe AuthFactorParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 89246475u) {
        }
        
        protected unsafe AuthFactorParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected AuthFactorParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        /// <summary>
        /// Typed raw pointer to this struct. It is only usable while this wrapper stays reachable.
        /// </summary>
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams*)(this.m_holder.GetValue()));
        }
        
        public unsafe string ActiveAuthFactor {
            get {
                // The embedded native string is copied into a new managed string on each read.
                eka.types.string16_t* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams*)(this.m_holder.GetValue()))->ActiveAuthFactor;
                string result = new string(ucp.c_str(field));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe System.Collections.Generic.IList<string> AvailableAuthFactors {
            get {
                // Only the vector field's address is taken. It is paired with this object's holder
                // in a StructHolderFieldReference, and this getter builds the CoreVector over that
                // reference without copying any elements.
                System.IntPtr field = ((System.IntPtr)(&((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams*)(this.m_holder.GetValue()))->AvailableAuthFactors));
                NorveVia.Platform.NativeInterop.Details.CoreVector<string> result = new NorveVia.Platform.NativeInterop.Details.CoreVector<string>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, field));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Each read creates a new SecretCodeParams built from this holder and the address of the
        /// embedded field. Two reads give distinct objects for the same field, so compare them with
        /// Equals, not by reference.
        /// </summary>
        public unsafe SecretCodeParams SecretCodeParams {
            get {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams*)(this.m_holder.GetValue()));
                SecretCodeParams result = new SecretCodeParams(this.m_holder, ((void*)(&native->SecretCodeParams)));
                System.GC.KeepAlive(this);
                return result;
            }
            set {
                // The source address comes from the assigned wrapper's holder. A null value throws
                // NullReferenceException here, before anything is written to this struct.
                void* source = (void*)(value.m_holder.GetValue());
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams* target = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams*)(this.m_holder.GetValue()))->SecretCodeParams;
                // The address of the embedded field is the destination and the source struct is
                // passed second. ucp.CopyConstruct then copies the source's native contents into
                // this struct's storage, so later changes to value do not reach this object
                // through this call.
                ucp.CopyConstruct(target, ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeParams*)(source)));
                System.GC.KeepAlive(this);
                // value is also kept alive, because its native memory is read through a raw
                // pointer during the copy.
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Comparison order: active factor, then the list of available factors, then the nested
        /// SecretCodeParams. Each step runs only if the previous one matched. obj is kept alive at
        /// the end because other's memory was read.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            AuthFactorParams other = (obj as AuthFactorParams);
            if ((other == null)) {
                return false;
            }
            string thisFactor = this.ActiveAuthFactor;
            string otherFactor = other.ActiveAuthFactor;
            // SequenceEqual returns false if the lengths differ and compares the strings pairwise
            // in order with default equality. For example, ["a","b"] and ["b","a"] are unequal.
            if (((thisFactor == otherFactor) 
                        && System.Linq.Enumerable.SequenceEqual(this.AvailableAuthFactors, other.AvailableAuthFactors))) {
                SecretCodeParams thisCode = this.SecretCodeParams;
                SecretCodeParams otherCode = other.SecretCodeParams;
                // This runs SecretCodeParams.Equals, which compares all seven of that struct's
                // fields.
                if (thisCode.Equals(otherCode)) {
                    result = true;
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Wrapper for the native CaptchaAnswer struct. It has two read-only strings, the captcha type
    /// and the answer, each copied into a managed string on every read.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3699185758u)]
    public class CaptchaAnswer : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal CaptchaAnswer(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 3699185758u) {
        }
        
        internal unsafe CaptchaAnswer(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 3699185758u) {
        }
        
        protected unsafe CaptchaAnswer(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected CaptchaAnswer(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.CaptchaAnswer* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.CaptchaAnswer*)(this.m_holder.GetValue()));
        }
        
        /// <summary>
        /// The string is copied out through ucp.c_str on each call. The property has no setter.
        /// </summary>
        public unsafe string CaptchaType {
            get {
                eka.types.string16_t* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.CaptchaAnswer*)(this.m_holder.GetValue()))->CaptchaType;
                string result = new string(ucp.c_str(field));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// The answer text is copied the same way as CaptchaType and is read-only.
        /// </summary>
        public unsafe string Answer {
            get {
                eka.types.string16_t* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.CaptchaAnswer*)(this.m_holder.GetValue()))->Answer;
                string result = new string(ucp.c_str(field));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Two answers are equal only when both the type and the answer text match ordinally. Null
        /// or a non-CaptchaAnswer returns false.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            CaptchaAnswer other = (obj as CaptchaAnswer);
            if ((other == null)) {
                return false;
            }
            string thisType = this.CaptchaType;
            string otherType = other.CaptchaType;
            // Answer is read only after the types match, so a type mismatch skips the second
            // native read.
            if ((thisType == otherType)) {
                string thisAnswer = this.Answer;
                string otherAnswer = other.Answer;
                if ((thisAnswer == otherAnswer)) {
                    result = true;
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
    
    /// <summary>
    /// Wrapper for the native SecretCodeErrorParams struct. Both of its members are optional, and
    /// each can be absent on its own.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3598254060u)]
    public class SecretCodeErrorParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal SecretCodeErrorParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 3598254060u) {
        }
        
        internal unsafe SecretCodeErrorParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 3598254060u) {
        }
        
        protected unsafe SecretCodeErrorParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected SecretCodeErrorParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeErrorParams* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeErrorParams*)(this.m_holder.GetValue()));
        }
        
        public unsafe Option<SecretCodeParams> SecretCodeParams {
            get {
                Option<SecretCodeParams> result;
                eka.OptionalSecretCodeParams* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeErrorParams*)(this.m_holder.GetValue()))->SecretCodeParams;
                // IsEmpty guards the call to ucp.Value. The filled case returns whatever
                // ucp.ToManaged builds from the contained value; unlike
                // AuthFactorParams.SecretCodeParams, no view is made with the pointer constructor.
                if (ucp.IsEmpty(field)) {
                    result = Option.None<SecretCodeParams>();
                } else {
                    result = Option.Some<SecretCodeParams>(ucp.ToManaged(ucp.Value(field)));
                }
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe Option<NextRetryParams> NextRetryParams {
            get {
                Option<NextRetryParams> result;
                eka.OptionalNextRetryParams* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SecretCodeErrorParams*)(this.m_holder.GetValue()))->NextRetryParams;
                // Same empty check and conversion as the SecretCodeParams property, applied to the
                // optional NextRetryParams field.
                if (ucp.IsEmpty(field)) {
                    result = Option.None<NextRetryParams>();
                } else {
                    result = Option.Some<NextRetryParams>(ucp.ToManaged(ucp.Value(field)));
                }
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// Compares the optional SecretCodeParams first and the optional NextRetryParams second.
        /// Both exit paths after the first read call GC.KeepAlive on this and obj before returning.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            SecretCodeErrorParams other = (obj as SecretCodeErrorParams);
            if ((other == null)) {
                return false;
            }
            Option<SecretCodeParams> thisCode = this.SecretCodeParams;
            Option<SecretCodeParams> otherCode = other.SecretCodeParams;
            if (thisCode.Equals(otherCode)) {
                Option<NextRetryParams> thisRetry = this.NextRetryParams;
                Option<NextRetryParams> otherRetry = other.NextRetryParams;
                // Once the SecretCodeParams options match, the result depends only on the retry
                // comparison and is returned directly.
                bool result = thisRetry.Equals(otherRetry);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                return result;
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return false;
        }
    }
    
    /// <summary>
    /// Wrapper for the native AuthFactorChangedResult struct. It exposes an AuthFactorParams view
    /// with a copying setter and an optional NextRetryParams.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1905640762u)]
    public class AuthFactorChangedResult : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal AuthFactorChangedResult(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 1905640762u) {
        }
        
        internal unsafe AuthFactorChangedResult(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 1905640762u) {
        }
        
        protected unsafe AuthFactorChangedResult(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected AuthFactorChangedResult(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorChangedResult* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorChangedResult*)(this.m_holder.GetValue()));
        }
        
        public unsafe AuthFactorParams AuthFactorParams {
            get {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorChangedResult* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorChangedResult*)(this.m_holder.GetValue()));
                // The view is built from this struct's own base address, with no field offset
                // added. Each read returns a new wrapper that shares this holder.
                AuthFactorParams result = new AuthFactorParams(this.m_holder, ((void*)(native)));
                System.GC.KeepAlive(this);
                return result;
            }
            set {
                // A null value throws NullReferenceException here, before anything is written.
                void* source = (void*)(value.m_holder.GetValue());
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams* target = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams*)(this.m_holder.GetValue()));
                // The copy targets this struct's base address, the same address the getter uses
                // for its view. The source is the assigned wrapper's memory.
                ucp.CopyConstruct(target, ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorParams*)(source)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }
        
        public unsafe Option<NextRetryParams> NextRetryParams {
            get {
                Option<NextRetryParams> result;
                eka.OptionalNextRetryParams* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AuthFactorChangedResult*)(this.m_holder.GetValue()))->NextRetryParams;
                // Same empty check as the other optional retry fields. ucp.Value is reached only
                // when IsEmpty returns false.
                if (ucp.IsEmpty(field)) {
                    result = Option.None<NextRetryParams>();
                } else {
                    result = Option.Some<NextRetryParams>(ucp.ToManaged(ucp.Value(field)));
                }
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// AuthFactorParams.Equals runs first and in turn compares the active factor, the factor
        /// list and the nested SecretCodeParams. Only after that does the retry option decide the
        /// result.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            AuthFactorChangedResult other = (obj as AuthFactorChangedResult);
            if ((other == null)) {
                return false;
            }
            AuthFactorParams thisParams = this.AuthFactorParams;
            AuthFactorParams otherParams = other.AuthFactorParams;
            if (thisParams.Equals(otherParams)) {
                Option<NextRetryParams> thisRetry = this.NextRetryParams;
                Option<NextRetryParams> otherRetry = other.NextRetryParams;
                bool result = thisRetry.Equals(otherRetry);
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(obj);
                return result;
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return false;
        }
    }
    
    /// <summary>
    /// Wrapper for the native AccountCheckResult struct. It holds a single status value.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1245678872u)]
    public class AccountCheckResult : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal AccountCheckResult(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 1245678872u) {
        }
        
        internal unsafe AccountCheckResult(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 1245678872u) {
        }
        
        protected unsafe AccountCheckResult(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected AccountCheckResult(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AccountCheckResult* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AccountCheckResult*)(this.m_holder.GetValue()));
        }
        
        /// <summary>
        /// Stored as int and exposed as uint by casts in both directions. For example, native 1
        /// reads as 1u, and in an unchecked context native -1 reads as 4294967295.
        /// </summary>
        public unsafe uint AccountExistenceStatus {
            get {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AccountCheckResult* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AccountCheckResult*)(this.m_holder.GetValue()));
                int result = native->AccountExistenceStatus;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return ((uint)(result));
            }
            set {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AccountCheckResult* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.AccountCheckResult*)(this.m_holder.GetValue()));
                native->AccountExistenceStatus = ((int)(value));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            if ((obj == null)) {
                return false;
            }
            AccountCheckResult other = (obj as AccountCheckResult);
            if ((other == null)) {
                return false;
            }
            // Only AccountExistenceStatus is compared, so two results are equal exactly when their
            // cast status values match.
            bool result = (this.AccountExistenceStatus == other.AccountExistenceStatus);
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
    
    /// <summary>
    /// Wrapper for the native SessionParams struct. It has a list of captcha services and an
    /// embedded Captcha, which can be read as a view or set by copying its id and its expiration.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1075982728u)]
    public class SessionParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal SessionParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 1075982728u) {
        }
        
        internal unsafe SessionParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 1075982728u) {
        }
        
        protected unsafe SessionParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected SessionParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SessionParams* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SessionParams*)(this.m_holder.GetValue()));
        }
        
        public unsafe System.Collections.Generic.IList<CaptchaServiceWithSettings> AvailableCaptchaServices {
            get {
                // The list is built from the struct's base address, with no field offset added,
                // paired with this holder in a StructHolderFieldReference. No elements are copied
                // in this getter.
                void* native = this.m_holder.GetValue();
                System.IntPtr field = ((System.IntPtr)(native));
                NorveVia.Platform.NativeInterop.Details.CoreVector<CaptchaServiceWithSettings> result = new NorveVia.Platform.NativeInterop.Details.CoreVector<CaptchaServiceWithSettings>(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, field));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        public unsafe Captcha Captcha {
            get {
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SessionParams* native = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SessionParams*)(this.m_holder.GetValue()));
                // Each read creates a new Captcha wrapper built from this holder and the embedded
                // Captcha field's address.
                Captcha result = new Captcha(this.m_holder, ((void*)(&native->Captcha)));
                System.GC.KeepAlive(this);
                return result;
            }
            set {
                // The destination is the embedded field inside this struct. The source is the
                // start of the assigned Captcha's memory, and a null value throws
                // NullReferenceException when the source is read.
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.Captcha* target = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.SessionParams*)(this.m_holder.GetValue()))->Captcha;
                void* sourcePointer = (void*)(value.m_holder.GetValue());
                NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.Captcha* source = ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.Captcha*)(sourcePointer));
                // Both Captcha pointers are treated as captcha_id_t pointers, so
                // ucp.operator_assign works on the storage at the start of each Captcha.
                // Expiration is then copied by plain field assignment in a separate step.
                eka.types.captcha_id_t* targetId = (eka.types.captcha_id_t*)target;
                ucp.operator_assign(targetId, (eka.types.captcha_id_t*)source);
                target->Expiration = source->Expiration;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(value);
                System.GC.KeepAlive(this);
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            SessionParams other = (obj as SessionParams);
            if ((other == null)) {
                return false;
            }
            System.Collections.Generic.IList<CaptchaServiceWithSettings> thisServices = this.AvailableCaptchaServices;
            System.Collections.Generic.IList<CaptchaServiceWithSettings> otherServices = other.AvailableCaptchaServices;
            // SequenceEqual uses the default equality of CaptchaServiceWithSettings. Both length
            // and order must match. Captcha is compared only after the lists match.
            if (System.Linq.Enumerable.SequenceEqual(thisServices, otherServices)) {
                Captcha thisCaptcha = this.Captcha;
                Captcha otherCaptcha = other.Captcha;
                if (thisCaptcha.Equals(otherCaptcha)) {
                    result = true;
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
    
    /// <summary>
    /// Wrapper for the native GetUisDiscoveryExternalIdentityProvidersParams struct. It has two
    /// read-only strings, a country and an IP, each copied out through ucp.c_str.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 442514475u)]
    public class GetUisDiscoveryExternalIdentityProvidersParams : NorveVia.Platform.NativeInterop.Details.EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct {
        internal GetUisDiscoveryExternalIdentityProvidersParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : 
                base(holder, 442514475u) {
        }
        
        internal unsafe GetUisDiscoveryExternalIdentityProvidersParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : 
                base(owner, pointer, 442514475u) {
        }
        
        protected unsafe GetUisDiscoveryExternalIdentityProvidersParams(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : 
                base(owner, pointer, id) {
        }
        
        protected GetUisDiscoveryExternalIdentityProvidersParams(NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : 
                base(holder, id) {
        }
        
        internal unsafe NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.GetUisDiscoveryExternalIdentityProvidersParams* GetNative() {
            return ((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.GetUisDiscoveryExternalIdentityProvidersParams*)(this.m_holder.GetValue()));
        }
        
        /// <summary>
        /// A new managed copy of the embedded country string is made on each read. The property has
        /// no setter.
        /// </summary>
        public unsafe string Country {
            get {
                eka.types.string16_t* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.GetUisDiscoveryExternalIdentityProvidersParams*)(this.m_holder.GetValue()))->Country;
                string result = new string(ucp.c_str(field));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        /// <summary>
        /// The IP is copied the same way as Country, as text, and is not parsed or validated here.
        /// </summary>
        public unsafe string Ip {
            get {
                eka.types.string16_t* field = &((NorveVia.Platform.NativeInterop.Eka.Ucp.ucp.GetUisDiscoveryExternalIdentityProvidersParams*)(this.m_holder.GetValue()))->Ip;
                string result = new string(ucp.c_str(field));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return result;
            }
        }
        
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj) {
            bool result = false;
            if ((obj == null)) {
                return false;
            }
            GetUisDiscoveryExternalIdentityProvidersParams other = (obj as GetUisDiscoveryExternalIdentityProvidersParams);
            if ((other == null)) {
                return false;
            }
            // Country is compared first, and Ip is read only when the countries match. Both
            // comparisons are ordinal string equality.
            string thisCountry = this.Country;
            string otherCountry = other.Country;
            if ((thisCountry == otherCountry)) {
                string thisIp = this.Ip;
                string otherIp = other.Ip;
                if ((thisIp == otherIp)) {
                    result = true;
                }
            }
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
