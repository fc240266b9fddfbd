/*
 * Gives typed access to a 56-byte native rule record made of six 32-bit fields and one 64-bit
 * field. Each field is read and written at a fixed offset of the IStructHolder through HolderExt,
 * with GC.KeepAlive after each call so the object stays reachable through it. Either an existing
 * holder or the type's own Id seeds the base PragueStruct.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213690368u, Size = 56)]
    public class CHipsRuleItem : PragueStruct
    {
        internal CHipsRuleItem(IStructHolder holder) : base(holder) { }
        protected CHipsRuleItem(uint id) : base(id) { }
        public CHipsRuleItem() : this(3213690368u) { }
        public virtual /*0x00000010*/ uint RuleId { get { uint ret = HolderExt.vms(Holder, 16ul, 4ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 16ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000014*/ uint RuleState { get { uint ret = HolderExt.vms(Holder, 20ul, 4ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 20ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000018*/ uint RuleTypeId { get { uint ret = HolderExt.vms(Holder, 24ul, 4ul, 2); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 24ul, 4ul); GC.KeepAlive(this); } }
        /// <summary>
        /// AppIdEx is 8 bytes wide and starts at 32, so no property covers bytes 28–31 after
        /// RuleTypeId.
        /// </summary>
        public virtual /*0x00000020*/ ulong AppIdEx { get { ulong ret = HolderExt.vmm(Holder, 32ul, 8ul, 3); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 32ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000028*/ uint ResIdEx { get { uint ret = HolderExt.vms(Holder, 40ul, 4ul, 4); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 40ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x0000002c*/ uint ResIdEx2 { get { uint ret = HolderExt.vms(Holder, 44ul, 4ul, 5); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 44ul, 4ul); GC.KeepAlive(this); } }
        /// <summary>
        /// AccessFlag ends at 52, and the remaining 4 bytes up to the Size of 56 are not exposed.
        /// </summary>
        public virtual /*0x00000030*/ uint AccessFlag { get { uint ret = HolderExt.vms(Holder, 48ul, 4ul, 6); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 48ul, 4ul); GC.KeepAlive(this); } }
    } // CHipsRuleItem
}
