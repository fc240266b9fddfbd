/*
 * Wraps five native structs as EkaStruct subclasses, each with a fixed id, a typed pointer
 * accessor and an Equals that compares its values one by one. ProcessingExtraInfo exposes a native
 * vector of 64-bit values as an IList<ulong>, ProcessingResult an int error code, and
 * RuleProcessingResult and WeakSettingInfo each expose a WeakSettingProcessingItem built over the
 * start of their own native struct. InterferingProcesses, RuleInfo and Item build a new wrapper on
 * each get, so equality of these nested values goes through their Equals or SequenceEqual rather
 * than reference identity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings
{
    /// <summary>
    /// Not partial: InterferingProcesses is its only value, and the only one its Equals compares.
    /// </summary>
    [NativeStructInfo(Id = 1333750580u)]
    public class ProcessingExtraInfo : EkaStruct, IUnknownStruct
    {
        internal ProcessingExtraInfo(IStructHolder holder)
            : base(holder, 1333750580u)
        {
        }

        internal unsafe ProcessingExtraInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1333750580u)
        {
        }

        protected unsafe ProcessingExtraInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ProcessingExtraInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.weak_settings.ProcessingExtraInfo* ToNativePointer()
        {
            return (bl.weak_settings.ProcessingExtraInfo*)GetNativeValue();
        }

        /// <summary>
        /// Each get builds a new UInt64VectorWrapper from a StructHolderFieldReference pairing
        /// m_holder with the vector's address at offset zero, so two reads return different objects
        /// over the same native field.
        /// </summary>
        public unsafe IList<ulong> InterferingProcesses
        {
            get
            {
                void* nativeValue = GetNativeValue();
                UInt64VectorWrapper result = new UInt64VectorWrapper(new StructHolderFieldReference(m_holder, nativeValue));
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// The bool return is marshalled as a single byte (U1) when this method is called across
        /// the native boundary.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // An object of any other type fails the 'as' cast and yields false before
            // InterferingProcesses is read.
            ProcessingExtraInfo processingExtraInfo = obj as ProcessingExtraInfo;
            if (processingExtraInfo == null)
            {
                return false;
            }
            // SequenceEqual walks both lists in order: {1, 2} and {2, 1} are unequal, and two
            // empty lists are equal.
            bool result = InterferingProcesses.SequenceEqual(processingExtraInfo.InterferingProcesses);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 633735228u)]
    public partial class ProcessingResult : EkaStruct, IUnknownStruct
    {
        internal ProcessingResult(IStructHolder holder)
            : base(holder, 633735228u)
        {
        }

        internal unsafe ProcessingResult(IStructHolder owner, void* pointer)
            : base(owner, pointer, 633735228u)
        {
        }

        protected unsafe ProcessingResult(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ProcessingResult(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the same address GetNativeValue gives, typed as the native ProcessingResult
        /// layout.
        /// </summary>
        internal unsafe bl.weak_settings.ProcessingResult* ToNativePointer()
        {
            return (bl.weak_settings.ProcessingResult*)GetNativeValue();
        }

        /// <summary>
        /// Read and written in place as a signed int at offset zero, so negative codes round-trip
        /// unchanged.
        /// </summary>
        public unsafe int ErrorCode
        {
            get
            {
                int result = *(int*)GetNativeValue();
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(int*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ProcessingResult processingResult = obj as ProcessingResult;
            if (processingResult == null)
            {
                return false;
            }
            // ErrorCode is compared first; AdditionalInfo is checked, through its own Equals, only
            // when the codes match.
            bool result = ErrorCode == processingResult.ErrorCode && AdditionalInfo.Equals(processingResult.AdditionalInfo);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 577224685u)]
    public partial class RuleProcessingResult : EkaStruct, IUnknownStruct
    {
        internal RuleProcessingResult(IStructHolder holder)
            : base(holder, 577224685u)
        {
        }

        internal unsafe RuleProcessingResult(IStructHolder owner, void* pointer)
            : base(owner, pointer, 577224685u)
        {
        }

        protected unsafe RuleProcessingResult(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected RuleProcessingResult(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.weak_settings.RuleProcessingResult* ToNativePointer()
        {
            return (bl.weak_settings.RuleProcessingResult*)GetNativeValue();
        }

        /// <summary>
        /// The item wrapper is bound to m_holder and the address of this struct's first byte, so it
        /// views the leading part of the same native memory; a new wrapper is made on each get.
        /// </summary>
        public unsafe WeakSettingProcessingItem RuleInfo
        {
            get
            {
                bl.weak_settings.RuleProcessingResult* nativeValue = (bl.weak_settings.RuleProcessingResult*)GetNativeValue();
                WeakSettingProcessingItem result = new WeakSettingProcessingItem(m_holder, (void*)nativeValue);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RuleProcessingResult ruleProcessingResult = obj as RuleProcessingResult;
            if (ruleProcessingResult == null)
            {
                return false;
            }
            // Since each RuleInfo get returns a new object, reference equality would fail on every
            // call, so Equals is used instead; Result is checked only if the rule info matches.
            bool result = RuleInfo.Equals(ruleProcessingResult.RuleInfo) && Result.Equals(ruleProcessingResult.Result);
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 1548295268u)]
    public partial class WeakSettingPerUserStatus : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors fix the id to this type's attribute value; the protected ones
        /// let a subclass supply its own.
        /// </summary>
        internal WeakSettingPerUserStatus(IStructHolder holder)
            : base(holder, 1548295268u)
        {
        }

        internal unsafe WeakSettingPerUserStatus(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1548295268u)
        {
        }

        protected unsafe WeakSettingPerUserStatus(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WeakSettingPerUserStatus(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.weak_settings.WeakSettingPerUserStatus* ToNativePointer()
        {
            return (bl.weak_settings.WeakSettingPerUserStatus*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Null and non-matching types return false without touching native memory.
            WeakSettingPerUserStatus weakSettingPerUserStatus = obj as WeakSettingPerUserStatus;
            if (weakSettingPerUserStatus == null)
            {
                return false;
            }
            // Status decides first; UserId is read only when the statuses match.
            bool result = Status == weakSettingPerUserStatus.Status && UserId == weakSettingPerUserStatus.UserId;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    [NativeStructInfo(Id = 637624038u)]
    public partial class WeakSettingInfo : EkaStruct, IUnknownStruct
    {
        internal WeakSettingInfo(IStructHolder holder)
            : base(holder, 637624038u)
        {
        }

        internal unsafe WeakSettingInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 637624038u)
        {
        }

        protected unsafe WeakSettingInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WeakSettingInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.weak_settings.WeakSettingInfo* ToNativePointer()
        {
            return (bl.weak_settings.WeakSettingInfo*)GetNativeValue();
        }

        /// <summary>
        /// Like RuleInfo, Item wraps the start of this struct in a fresh WeakSettingProcessingItem
        /// on each get, tied to m_holder.
        /// </summary>
        public unsafe WeakSettingProcessingItem Item
        {
            get
            {
                bl.weak_settings.WeakSettingInfo* nativeValue = (bl.weak_settings.WeakSettingInfo*)GetNativeValue();
                WeakSettingProcessingItem result = new WeakSettingProcessingItem(m_holder, (void*)nativeValue);
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            WeakSettingInfo weakSettingInfo = obj as WeakSettingInfo;
            if (weakSettingInfo == null)
            {
                return false;
            }
            // Six properties must all match: Item, compared first through Equals, then Severity,
            // Status, CouldBeRolledback and LastOperationError, and finally PerUserStatuses,
            // walked in order with SequenceEqual, so the same user statuses in another order are
            // unequal.
            bool result = Item.Equals(weakSettingInfo.Item) && Severity == weakSettingInfo.Severity && Status == weakSettingInfo.Status && CouldBeRolledback == weakSettingInfo.CouldBeRolledback && LastOperationError == weakSettingInfo.LastOperationError && PerUserStatuses.SequenceEqual(weakSettingInfo.PerUserStatuses);
            // Both wrappers stay reachable until here so neither is collected while the nested
            // wrappers and the per-user list are still reading native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
