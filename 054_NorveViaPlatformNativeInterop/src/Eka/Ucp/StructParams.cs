/*
 * Wraps native parameter and result structures of the ucp area as managed classes, each bound to a
 * native block through an IStructHolder and tagged with a numeric id that appears both in its
 * NativeStructInfo attribute and in every constructor call to the base. Each property getter asks
 * the holder for the block's current address, adds a fixed byte offset and reads a primitive, a
 * text field, a list object, an optional value or a nested struct there. Nested wrappers, such as
 * SecretCodeParams inside AuthFactorParams, are built on the parent's holder with an address
 * inside the parent's block, so they read the parent's memory. Each Equals compares fields in
 * declaration order and stops at the first mismatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// Read-mostly view of a block laid out as two timestamps at offsets 0 and 8, a 32-bit length
    /// at 16, a text field at 20, a 32-bit counter at 52 and an optional time at 56. Only the
    /// length and the counter have setters.
    /// </summary>
    [NativeStructInfo(Id = 2202409218)]
    public class SecretCodeParams : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Binds to a holder whose value is the start of this block; the id passed to the base is
        /// the same number as in the attribute above.
        /// </summary>
        internal SecretCodeParams(IStructHolder holder) : base(holder, 2202409218)
        {
        }

        /// <summary>
        /// Used when the block is embedded in another structure: owner is the parent's holder and
        /// pointer is the sub-block's address, as AuthFactorParams.SecretCodeParams does with
        /// offset 48.
        /// </summary>
        internal unsafe SecretCodeParams(IStructHolder owner, void* pointer) : base(owner, pointer, 2202409218)
        {
        }

        /// <summary>
        /// The protected constructors let a derived class pass its own id in place of this type's
        /// id.
        /// </summary>
        protected unsafe SecretCodeParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SecretCodeParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's current address typed as the native layout; the new modifier hides
        /// an inherited member of the same name.
        /// </summary>
        internal new unsafe ucp.SecretCodeParams* v()
        {
            return (ucp.SecretCodeParams*)((void*)m_holder.GetValue());
        }

        public unsafe DateTime SecretCodeExpirationTime
        {
            get
            {
                // Reads the native timestamp at offset 0 and converts it with Module1.gfs. The
                // address is fetched again on every access, so the getter sees any later write to
                // the block.
                var variable = *((datetime_t*)((ucp.SecretCodeParams*)((void*)m_holder.GetValue())));
                DateTime result = Module1.gfs(variable);
                // Keeps the wrapper reachable until after the raw read, so the garbage collector
                // cannot collect it while the pointer from GetValue is still in use.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe DateTime SecretCodeRenewTime
        {
            get
            {
                // Same conversion as the expiration time, applied to the timestamp 8 bytes further
                // into the block.
                var variable = *((datetime_t*)((nint)((ucp.SecretCodeParams*)((void*)m_holder.GetValue())) + 8));
                DateTime result = Module1.gfs(variable);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint SecretCodeLength
        {
            get
            {
                // The value is stored as a signed 32-bit int and reinterpreted by the casts, which
                // run unchecked by default: a stored -1 reads as 4294967295, and setting
                // 4294967295 writes -1 back.
                int result = *(int*)((nint)((void*)m_holder.GetValue()) + 16);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)((void*)m_holder.GetValue()) + 16) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string MaskedPhoneNumber
        {
            get
            {
                // The text field starts at offset 20 and occupies the 32 bytes up to the counter
                // at 52. It has no setter here.
                string result = new string(Module1.jar((eka.types.ce*)((nint)((void*)m_holder.GetValue()) + 20)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe uint RemainedIncorrectInputCount
        {
            get
            {
                // Counter at offset 52, with the same signed-to-unsigned reinterpretation as
                // SecretCodeLength in both directions.
                int result = *(int*)((nint)((void*)m_holder.GetValue()) + 52);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)((void*)m_holder.GetValue()) + 52) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe DateTime? ServerTime
        {
            get
            {
                // Module1.hjm reads the optional value at offset 56 and returns either null or a
                // time. Equals depends on that null to tell an absent server time from a present
                // one.
                DateTime? result = Module1.hjm((eka.acm*)((nint)((void*)m_holder.GetValue()) + 56));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            // A null argument returns false before either block is read.
            if (obj == null)
            {
                return false;
            }
            // The as cast also accepts subclasses, so a derived instance with the same field
            // values compares equal.
            SecretCodeParams? secretCodeParams = obj as SecretCodeParams;
            bool result;
            if (secretCodeParams == null)
            {
                result = false;
            }
            else
            {
                bool equal = false;
                // Fields are compared in declaration order, and each later property is read only
                // if all earlier ones matched. For example, if the expiration times differ, the
                // other five properties of both objects are never read.
                if (this.SecretCodeExpirationTime == secretCodeParams.SecretCodeExpirationTime)
                {
                    DateTime otherRenewTime = secretCodeParams.SecretCodeRenewTime;
                    if (this.SecretCodeRenewTime == otherRenewTime)
                    {
                        uint secretCodeLength = this.SecretCodeLength;
                        uint secretCodeLength2 = secretCodeParams.SecretCodeLength;
                        if (secretCodeLength == secretCodeLength2)
                        {
                            string otherMaskedPhoneNumber = secretCodeParams.MaskedPhoneNumber;
                            if (this.MaskedPhoneNumber == otherMaskedPhoneNumber)
                            {
                                uint remainedIncorrectInputCount = this.RemainedIncorrectInputCount;
                                uint remainedIncorrectInputCount2 = secretCodeParams.RemainedIncorrectInputCount;
                                if (remainedIncorrectInputCount == remainedIncorrectInputCount2)
                                {
                                    DateTime? serverTime = this.ServerTime;
                                    DateTime? serverTime2 = secretCodeParams.ServerTime;
                                    // Two nulls give true, null against a value gives false, and
                                    // two values compare as DateTime. For example, if both are
                                    // null, serverTime2 != null is false, so equal becomes true.
                                    if (serverTime != null)
                                    {
                                        equal = serverTime.Equals(serverTime2);
                                    }
                                    else
                                    {
                                        equal = (false == (serverTime2 != null));
                                    }
                                }
                            }
                        }
                    }
                }
                result = equal;
            }
            // Both objects are kept alive to the end, because their blocks were read through raw
            // pointers during the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Wraps a block with a text field at offset 0, a string list at 32 and an embedded
    /// SecretCodeParams at 48. Of these, only the embedded struct can be replaced from managed
    /// code.
    /// </summary>
    [NativeStructInfo(Id = 89246475)]
    public class AuthFactorParams : EkaStruct, IUnknownStruct
    {
        internal AuthFactorParams(IStructHolder holder) : base(holder, 89246475)
        {
        }

        /// <summary>
        /// Constructor for a block that sits inside a larger structure; AuthFactorChangedResult
        /// uses it with its own start address.
        /// </summary>
        internal unsafe AuthFactorParams(IStructHolder owner, void* pointer) : base(owner, pointer, 89246475)
        {
        }

        protected unsafe AuthFactorParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AuthFactorParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.AuthFactorParams* v()
        {
            return (ucp.AuthFactorParams*)((void*)m_holder.GetValue());
        }

        public unsafe string ActiveAuthFactor
        {
            get
            {
                // Text at offset 0, read through Module1.jar into a new string; there is no
                // setter.
                string result = new string(Module1.jar((eka.types.ce*)((void*)m_holder.GetValue())));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<string> AvailableAuthFactors
        {
            get
            {
                // The returned object is constructed from a StructHolderFieldReference that pairs
                // this holder with the address 32 bytes into the block.
                void* pointer = (void*)((nint)((void*)m_holder.GetValue()) + 32);
                ks result = new ks(new StructHolderFieldReference(m_holder, pointer));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe SecretCodeParams SecretCodeParams
        {
            get
            {
                var pointer = (ucp.AuthFactorParams*)((void*)m_holder.GetValue());
                // Builds a new wrapper on this holder with the address 48 bytes in, so it reads
                // the parent block's memory. Two calls return two distinct wrapper objects over
                // the same bytes.
                SecretCodeParams secretCodeParams = new SecretCodeParams(m_holder, (void*)((nint)pointer + 48));
                GC.KeepAlive(this);
                return secretCodeParams;
            }
            set
            {
                // Takes the source block's address from the value's own holder, then passes the
                // slot at offset 48 first and that address second to Module1.gjh. A null value
                // throws NullReferenceException when m_holder is accessed.
                void* value2 = value.m_holder.GetValue();
                Module1.gjh((ucp.SecretCodeParams*)((nint)((void*)m_holder.GetValue()) + 48), (ucp.SecretCodeParams*)value2);
                GC.KeepAlive(this);
                // The value is kept alive as well, because its raw address was used in the call
                // above.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            AuthFactorParams? authFactorParams = obj as AuthFactorParams;
            bool result;
            if (authFactorParams == null)
            {
                result = false;
            }
            else
            {
                string otherActiveAuthFactor = authFactorParams.ActiveAuthFactor;
                bool factorsEqual;
                // The active factor is compared first. Then SequenceEqual compares the two lists
                // element by element in order, so the same names in a different order are unequal.
                if (this.ActiveAuthFactor == otherActiveAuthFactor)
                {
                    IList<string> availableAuthFactors = authFactorParams.AvailableAuthFactors;
                    factorsEqual = Enumerable.SequenceEqual<string>(this.AvailableAuthFactors, availableAuthFactors);
                }
                else
                {
                    factorsEqual = false;
                }
                bool equal = factorsEqual;
                if (equal)
                {
                    SecretCodeParams secretCodeParams = this.SecretCodeParams;
                    SecretCodeParams secretCodeParams2 = authFactorParams.SecretCodeParams;
                    // Delegates to SecretCodeParams.Equals, which compares the two embedded blocks
                    // at offset 48 field by field.
                    equal = secretCodeParams.Equals(secretCodeParams2);
                }
                result = equal;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Unlike the read-only wrappers, this type has a public constructor and setters for both text
    /// fields, at offsets 0 and 32, so managed code can create an instance and fill it in.
    /// </summary>
    [NativeStructInfo(Id = 3699185758)]
    public class CaptchaAnswer : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocates a new block through NativePragueStruct.Create with the same id as the
        /// attribute, then binds to that holder through the internal constructor.
        /// </summary>
        public CaptchaAnswer() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3699185758)) {}

        internal CaptchaAnswer(IStructHolder holder) : base(holder, 3699185758)
        {
        }

        internal unsafe CaptchaAnswer(IStructHolder owner, void* pointer) : base(owner, pointer, 3699185758)
        {
        }

        protected unsafe CaptchaAnswer(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected CaptchaAnswer(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.CaptchaAnswer* v()
        {
            return (ucp.CaptchaAnswer*)((void*)m_holder.GetValue());
        }

        public unsafe string CaptchaType
        {
            get
            {
                string result = new string(Module1.jar((eka.types.ce*)((void*)m_holder.GetValue())));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Writes through Module1.WriteNativeText into the slot the getter reads, at offset
                // 0.
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)m_holder.GetValue(), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string Answer
        {
            get
            {
                string result = new string(Module1.jar((eka.types.ce*)((nint)((void*)m_holder.GetValue()) + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Second text slot, at offset 32; the getter and the setter both use this offset.
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 32), value);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            CaptchaAnswer? captchaAnswer = obj as CaptchaAnswer;
            bool result;
            if (captchaAnswer == null)
            {
                result = false;
            }
            else
            {
                string otherCaptchaType = captchaAnswer.CaptchaType;
                bool equal;
                // CaptchaType is compared before Answer, and Answer is read only when the types
                // match. String == is ordinal and treats two nulls as equal.
                if (this.CaptchaType == otherCaptchaType)
                {
                    string otherAnswer = captchaAnswer.Answer;
                    equal = (this.Answer == otherAnswer);
                }
                else
                {
                    equal = false;
                }
                result = equal;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Holds a 32-bit timeout at offset 0, which has a setter, and a read-only timestamp at offset
    /// 8.
    /// </summary>
    [NativeStructInfo(Id = 1043575841)]
    public class NextRetryParams : EkaStruct, IUnknownStruct
    {
        internal NextRetryParams(IStructHolder holder) : base(holder, 1043575841)
        {
        }

        internal unsafe NextRetryParams(IStructHolder owner, void* pointer) : base(owner, pointer, 1043575841)
        {
        }

        protected unsafe NextRetryParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected NextRetryParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.NextRetryParams* v()
        {
            return (ucp.NextRetryParams*)((void*)m_holder.GetValue());
        }

        public unsafe uint NextRetryTimeout
        {
            get
            {
                // Same signed-to-unsigned reinterpretation as the other uint fields in this file.
                int result = *(int*)((void*)m_holder.GetValue());
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((void*)m_holder.GetValue()) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe DateTime NextRetryTimestamp
        {
            get
            {
                // Timestamp at offset 8, converted by Module1.gfs in the same way as the
                // SecretCodeParams times.
                var variable = *((datetime_t*)((nint)((ucp.NextRetryParams*)((void*)m_holder.GetValue())) + 8));
                DateTime result = Module1.gfs(variable);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            NextRetryParams? nextRetryParams = obj as NextRetryParams;
            bool result;
            if (nextRetryParams == null)
            {
                result = false;
            }
            else
            {
                uint nextRetryTimeout = this.NextRetryTimeout;
                uint nextRetryTimeout2 = nextRetryParams.NextRetryTimeout;
                // The timestamp is read only when the timeouts are equal.
                if (nextRetryTimeout == nextRetryTimeout2)
                {
                    DateTime otherRetryTimestamp = nextRetryParams.NextRetryTimestamp;
                    result = (this.NextRetryTimestamp == otherRetryTimestamp);
                }
                else
                {
                    result = false;
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Both members are optional. Each getter asks a Module1 helper whether its slot is empty and
    /// returns None if so; otherwise it wraps the slot's contents in Some.
    /// </summary>
    [NativeStructInfo(Id = 3598254060)]
    public class SecretCodeErrorParams : EkaStruct, IUnknownStruct
    {
        internal SecretCodeErrorParams(IStructHolder holder) : base(holder, 3598254060)
        {
        }

        internal unsafe SecretCodeErrorParams(IStructHolder owner, void* pointer) : base(owner, pointer, 3598254060)
        {
        }

        protected unsafe SecretCodeErrorParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SecretCodeErrorParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.SecretCodeErrorParams* v()
        {
            return (ucp.SecretCodeErrorParams*)((void*)m_holder.GetValue());
        }

        public unsafe Option<SecretCodeParams> SecretCodeParams
        {
            get
            {
                Option<SecretCodeParams> result;
                // If Module1.jou returns true for the block at offset 0, the result is None.
                // Otherwise Module1.jov and Module1.hkq produce the SecretCodeParams to wrap.
                // Nothing is cached, so each read repeats the check.
                if (Module1.jou((eka.se*)((void*)m_holder.GetValue())))
                {
                    result = Option.None<SecretCodeParams>();
                }
                else
                {
                    result = Option.Some<SecretCodeParams>(Module1.hkq(Module1.jov((eka.se*)((void*)m_holder.GetValue()))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Option<NextRetryParams> NextRetryParams
        {
            get
            {
                Option<NextRetryParams> result;
                // Same pattern at offset 80, using the jor, jos and hks helpers;
                // AuthFactorChangedResult uses the same helpers at offset 120.
                if (Module1.jor((eka.abo*)((nint)((void*)m_holder.GetValue()) + 80)))
                {
                    result = Option.None<NextRetryParams>();
                }
                else
                {
                    result = Option.Some<NextRetryParams>(Module1.hks(Module1.jos((eka.abo*)((nint)((void*)m_holder.GetValue()) + 80))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            SecretCodeErrorParams? secretCodeErrorParams = obj as SecretCodeErrorParams;
            bool result;
            if (secretCodeErrorParams == null)
            {
                result = false;
            }
            else
            {
                Option<SecretCodeParams> secretCodeParams = this.SecretCodeParams;
                Option<SecretCodeParams> secretCodeParams2 = secretCodeErrorParams.SecretCodeParams;
                bool equal;
                // The Option values are compared with Option's own Equals, and NextRetryParams is
                // read only when the SecretCodeParams options match.
                if (secretCodeParams.Equals(secretCodeParams2))
                {
                    Option<NextRetryParams> nextRetryParams = this.NextRetryParams;
                    Option<NextRetryParams> nextRetryParams2 = secretCodeErrorParams.NextRetryParams;
                    equal = nextRetryParams.Equals(nextRetryParams2);
                }
                else
                {
                    equal = false;
                }
                result = equal;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Embeds a whole AuthFactorParams at offset 0, followed by an optional NextRetryParams at
    /// offset 120.
    /// </summary>
    [NativeStructInfo(Id = 1905640762)]
    public class AuthFactorChangedResult : EkaStruct, IUnknownStruct
    {
        internal AuthFactorChangedResult(IStructHolder holder) : base(holder, 1905640762)
        {
        }

        internal unsafe AuthFactorChangedResult(IStructHolder owner, void* pointer) : base(owner, pointer, 1905640762)
        {
        }

        protected unsafe AuthFactorChangedResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AuthFactorChangedResult(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.AuthFactorChangedResult* v()
        {
            return (ucp.AuthFactorChangedResult*)((void*)m_holder.GetValue());
        }

        public unsafe AuthFactorParams AuthFactorParams
        {
            get
            {
                var pointer = (ucp.AuthFactorChangedResult*)((void*)m_holder.GetValue());
                // The nested wrapper uses this holder and the block's own start address, because
                // the embedded struct begins at offset 0. Its fields at 0, 32 and 48 are therefore
                // fields of this block too.
                AuthFactorParams authFactorParams = new AuthFactorParams(m_holder, pointer);
                GC.KeepAlive(this);
                return authFactorParams;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                // Replacement passes this block's start first and the value's block address second
                // to Module1.gjj, the same way the SecretCodeParams setter in AuthFactorParams
                // works.
                Module1.gjj((ucp.AuthFactorParams*)((void*)m_holder.GetValue()), (ucp.AuthFactorParams*)value2);
                GC.KeepAlive(this);
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        public unsafe Option<NextRetryParams> NextRetryParams
        {
            get
            {
                Option<NextRetryParams> result;
                if (Module1.jor((eka.abo*)((nint)((void*)m_holder.GetValue()) + 120)))
                {
                    result = Option.None<NextRetryParams>();
                }
                else
                {
                    result = Option.Some<NextRetryParams>(Module1.hks(Module1.jos((eka.abo*)((nint)((void*)m_holder.GetValue()) + 120))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            AuthFactorChangedResult? authFactorChangedResult = obj as AuthFactorChangedResult;
            bool result;
            if (authFactorChangedResult == null)
            {
                result = false;
            }
            else
            {
                AuthFactorParams authFactorParams = this.AuthFactorParams;
                AuthFactorParams authFactorParams2 = authFactorChangedResult.AuthFactorParams;
                bool equal;
                // AuthFactorParams.Equals compares the active factor, the factor list and the
                // embedded SecretCodeParams; only if all of them match is the optional retry data
                // read.
                if (authFactorParams.Equals(authFactorParams2))
                {
                    Option<NextRetryParams> nextRetryParams = this.NextRetryParams;
                    Option<NextRetryParams> nextRetryParams2 = authFactorChangedResult.NextRetryParams;
                    equal = nextRetryParams.Equals(nextRetryParams2);
                }
                else
                {
                    equal = false;
                }
                result = equal;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Writable parameter block: four text fields in 32-byte slots at 0, 32, 64 and 96, a 32-bit
    /// flags word at 128 and a Locale text field at 132. The first four text getters use
    /// Module1.ghl, while Locale uses Module1.jar as the other classes do.
    /// </summary>
    [NativeStructInfo(Id = 1190809999)]
    public class AccountCreationParameters : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The public constructor allocates a new block through NativePragueStruct.Create with this
        /// type's id, as CaptchaAnswer does.
        /// </summary>
        public AccountCreationParameters() : this(NativePragueStruct.Create(1190809999u))
        {
        }

        internal AccountCreationParameters(IStructHolder holder) : base(holder, 1190809999)
        {
        }

        internal unsafe AccountCreationParameters(IStructHolder owner, void* pointer) : base(owner, pointer, 1190809999)
        {
        }

        protected unsafe AccountCreationParameters(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AccountCreationParameters(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.AccountCreationParameters* v()
        {
            return (ucp.AccountCreationParameters*)((void*)m_holder.GetValue());
        }

        public unsafe string UserFirstName
        {
            get
            {
                // Text at offset 0, returned directly from Module1.ghl; the setter writes the same
                // slot.
                string result = Module1.ghl((eka.types.ce*)((void*)m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue()), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string UserSecondName
        {
            get
            {
                // Second slot, 32 bytes in; each slot starts 32 bytes after the previous one,
                // which gives 64 for CountryCode and 96 for Distributor.
                string result = Module1.ghl((eka.types.ce*)((nint)((void*)m_holder.GetValue()) + 32));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 32), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string CountryCode
        {
            get
            {
                string result = Module1.ghl((eka.types.ce*)((nint)((void*)m_holder.GetValue()) + 64));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 64), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string Distributor
        {
            get
            {
                string result = Module1.ghl((eka.types.ce*)((nint)((void*)m_holder.GetValue()) + 96));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 96), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint Flags
        {
            get
            {
                // Flags occupy the four bytes from 128 to 131, and Locale follows at 132. The
                // value is stored as int and read back as uint, so 2147483648 is stored as
                // -2147483648 and returns unchanged.
                int result = *(int*)((nint)((void*)m_holder.GetValue()) + 128);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((nint)((void*)m_holder.GetValue()) + 128) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe string Locale
        {
            get
            {
                // Unlike the four text getters above, Locale is read through Module1.jar and new
                // string.
                string result = new string(Module1.jar((eka.types.ce*)((nint)((void*)m_holder.GetValue()) + 132)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)m_holder.GetValue() + 132), value);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            AccountCreationParameters? accountCreationParameters = obj as AccountCreationParameters;
            bool result;
            if (accountCreationParameters == null)
            {
                result = false;
            }
            else
            {
                // The local variable otherText is reused for each string field, and the comparison
                // stops at the first field that differs.
                string otherText = accountCreationParameters.UserFirstName;
                bool equal;
                if (this.UserFirstName == otherText)
                {
                    otherText = accountCreationParameters.UserSecondName;
                    if (this.UserSecondName == otherText)
                    {
                        otherText = accountCreationParameters.CountryCode;
                        if (this.CountryCode == otherText)
                        {
                            otherText = accountCreationParameters.Distributor;
                            if (this.Distributor == otherText)
                            {
                                // Flags is the only field in this chain that is not text. Locale
                                // is compared last, and only when every earlier field matched.
                                uint flags = this.Flags;
                                uint flags2 = accountCreationParameters.Flags;
                                if (flags == flags2)
                                {
                                    otherText = accountCreationParameters.Locale;
                                    equal = (this.Locale == otherText);
                                }
                                else
                                {
                                    equal = false;
                                }
                            }
                            else
                            {
                                equal = false;
                            }
                        }
                        else
                        {
                            equal = false;
                        }
                    }
                    else
                    {
                        equal = false;
                    }
                }
                else
                {
                    equal = false;
                }
                result = equal;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// A single 32-bit status at offset 0 with a getter and a setter; Equals compares only this
    /// value.
    /// </summary>
    [NativeStructInfo(Id = 1245678872)]
    public class AccountCheckResult : EkaStruct, IUnknownStruct
    {
        internal AccountCheckResult(IStructHolder holder) : base(holder, 1245678872)
        {
        }

        internal unsafe AccountCheckResult(IStructHolder owner, void* pointer) : base(owner, pointer, 1245678872)
        {
        }

        protected unsafe AccountCheckResult(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AccountCheckResult(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.AccountCheckResult* v()
        {
            return (ucp.AccountCheckResult*)((void*)m_holder.GetValue());
        }

        public unsafe uint AccountExistenceStatus
        {
            get
            {
                // Read as a signed int and returned as uint, with the same bit reinterpretation in
                // the setter.
                int result = *(int*)((void*)m_holder.GetValue());
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((void*)m_holder.GetValue()) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            AccountCheckResult? accountCheckResult = obj as AccountCheckResult;
            bool result;
            if (accountCheckResult == null)
            {
                result = false;
            }
            else
            {
                uint accountExistenceStatus = this.AccountExistenceStatus;
                uint accountExistenceStatus2 = accountCheckResult.AccountExistenceStatus;
                result = (accountExistenceStatus == accountExistenceStatus2);
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Combines a list of CaptchaServiceWithSettings that starts at offset 0 with an embedded
    /// Captcha at offset 16.
    /// </summary>
    [NativeStructInfo(Id = 1075982728)]
    public class SessionParams : EkaStruct, IUnknownStruct
    {
        internal SessionParams(IStructHolder holder) : base(holder, 1075982728)
        {
        }

        internal unsafe SessionParams(IStructHolder owner, void* pointer) : base(owner, pointer, 1075982728)
        {
        }

        protected unsafe SessionParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected SessionParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.SessionParams* v()
        {
            return (ucp.SessionParams*)((void*)m_holder.GetValue());
        }

        public unsafe IList<CaptchaServiceWithSettings> AvailableCaptchaServices
        {
            get
            {
                void* value = m_holder.GetValue();
                // The returned object is constructed from a field reference on this holder at the
                // block's start address, where the list begins.
                lb result = new lb(new StructHolderFieldReference(m_holder, value));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Captcha Captcha
        {
            get
            {
                var pointer = (ucp.SessionParams*)((void*)m_holder.GetValue());
                // Builds a Captcha wrapper on the parent holder with the address 16 bytes in, so
                // it reads the session block's memory.
                Captcha captcha = new Captcha(m_holder, (void*)((nint)pointer + 16));
                GC.KeepAlive(this);
                return captcha;
            }
            set
            {
                void* value2 = value.m_holder.GetValue();
                var pointer = (ucp.Captcha*)((nint)((void*)m_holder.GetValue()) + 16);
                // Replacement takes two steps. First Module1.jsn receives the destination slot and
                // the source block. Then the 32-bit value at offset 16 inside the Captcha, which
                // is offset 32 of the session block, is copied directly from source to
                // destination.
                Module1.jsn((eka.types.cb*)pointer, (eka.types.cb*)value2);
                *(int*)((nint)pointer + 16) = *(int*)((nint)value2 + 16);
                GC.KeepAlive(this);
                // The source Captcha stays reachable until both raw reads from its block are
                // complete.
                GC.KeepAlive(value);
                GC.KeepAlive(this);
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            SessionParams? sessionParams = obj as SessionParams;
            bool result;
            if (sessionParams == null)
            {
                result = false;
            }
            else
            {
                IList<CaptchaServiceWithSettings> availableCaptchaServices = sessionParams.AvailableCaptchaServices;
                bool equal;
                // SequenceEqual compares the two lists element by element in order, using
                // CaptchaServiceWithSettings equality. The Captchas are compared only if the lists
                // match.
                if (Enumerable.SequenceEqual<CaptchaServiceWithSettings>(this.AvailableCaptchaServices, availableCaptchaServices))
                {
                    Captcha captcha = this.Captcha;
                    Captcha captcha2 = sessionParams.Captcha;
                    equal = captcha.Equals(captcha2);
                }
                else
                {
                    equal = false;
                }
                result = equal;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }

    /// <summary>
    /// Read-only view with two text fields, Country at offset 0 and Ip at offset 32; there are no
    /// setters.
    /// </summary>
    [NativeStructInfo(Id = 442514475)]
    public class GetUisDiscoveryExternalIdentityProvidersParams : EkaStruct, IUnknownStruct
    {
        internal GetUisDiscoveryExternalIdentityProvidersParams(IStructHolder holder) : base(holder, 442514475)
        {
        }

        internal unsafe GetUisDiscoveryExternalIdentityProvidersParams(IStructHolder owner, void* pointer) : base(owner, pointer, 442514475)
        {
        }

        protected unsafe GetUisDiscoveryExternalIdentityProvidersParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected GetUisDiscoveryExternalIdentityProvidersParams(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        internal new unsafe ucp.GetUisDiscoveryExternalIdentityProvidersParams* v()
        {
            return (ucp.GetUisDiscoveryExternalIdentityProvidersParams*)((void*)m_holder.GetValue());
        }

        public unsafe string Country
        {
            get
            {
                string result = new string(Module1.jar((eka.types.ce*)((void*)m_holder.GetValue())));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Ip
        {
            get
            {
                // Second text slot, 32 bytes after Country, read through Module1.jar into a new
                // string.
                string result = new string(Module1.jar((eka.types.ce*)((nint)((void*)m_holder.GetValue()) + 32)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object? obj)
        {
            if (obj == null)
            {
                return false;
            }
            GetUisDiscoveryExternalIdentityProvidersParams? getUisDiscoveryExternalIdentityProvidersParams = obj as GetUisDiscoveryExternalIdentityProvidersParams;
            bool result;
            if (getUisDiscoveryExternalIdentityProvidersParams == null)
            {
                result = false;
            }
            else
            {
                // Country is compared first, and Ip is read only when the countries match; string
                // == treats two nulls as equal.
                string otherText = getUisDiscoveryExternalIdentityProvidersParams.Country;
                bool equal;
                if (this.Country == otherText)
                {
                    otherText = getUisDiscoveryExternalIdentityProvidersParams.Ip;
                    equal = (this.Ip == otherText);
                }
                else
                {
                    equal = false;
                }
                result = equal;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
