/*
 * Extends AskObjectAction with fields placed from offset 1224 up to the 1336-byte Size. Each field
 * is read or written through HolderExt on the inherited Holder, with GC.KeepAlive after the call.
 * The class declares no constructors, so C# supplies a public parameterless one that calls
 * AskObjectAction's parameterless constructor. Read indices restart at 0 for this class and follow
 * declaration order, not offset order.
 */
using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Runtime.ExceptionServices;

namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfo(Id = 3213691136u, Size = 1336)]
    public class HipsAskObjectAction : AskObjectAction
    {
        public virtual /*0x000004c8*/ ulong AppID { get { ulong ret = HolderExt.vmm(Holder, 1224ul, 8ul, 0); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 1224ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x000004d0*/ uint Action { get { uint ret = HolderExt.vms(Holder, 1232ul, 4ul, 1); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 1232ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x000004d4*/ uint Verdict { get { uint ret = HolderExt.vms(Holder, 1236ul, 4ul, 2); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 1236ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x000004d8*/ uint securityRating { get { uint ret = HolderExt.vms(Holder, 1240ul, 4ul, 3); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 1240ul, 4ul); GC.KeepAlive(this); } }
        /// <summary>
        /// Both group paths are read-only lists of TreeItemInfo, 16 bytes each, at offsets 1248 and
        /// 1264.
        /// </summary>
        public virtual /*0x000004e0*/ IExtendedList<TreeItemInfo> ResGroupPath { get { IExtendedList<TreeItemInfo> ret = HolderExt.vgl(Holder, 1248ul, 16ul, 4); GC.KeepAlive(this); return ret; } }
        public virtual /*0x000004f0*/ IExtendedList<TreeItemInfo> AppGroupPath { get { IExtendedList<TreeItemInfo> ret = HolderExt.vgl(Holder, 1264ul, 16ul, 5); GC.KeepAlive(this); return ret; } }
        /// <summary>
        /// Data is an 8-byte slot holding a PragueStruct. It is read and written with its own
        /// HolderExt pair, unlike the fixed-type fields around it.
        /// </summary>
        public virtual /*0x00000500*/ PragueStruct Data { get { PragueStruct ret = HolderExt.vmu(Holder, 1280ul, 8ul, 6); GC.KeepAlive(this); return ret; } set { HolderExt.vmt(value, Holder, 1280ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000508*/ ulong nDestPID { get { ulong ret = HolderExt.vmm(Holder, 1288ul, 8ul, 7); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 1288ul, 8ul); GC.KeepAlive(this); } }
        /// <summary>
        /// nFlags covers bytes 1296–1299, and uniqPid starts at 1304, which leaves bytes 1300–1303
        /// unexposed.
        /// </summary>
        public virtual /*0x00000510*/ uint nFlags { get { uint ret = HolderExt.vms(Holder, 1296ul, 4ul, 8); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 1296ul, 4ul); GC.KeepAlive(this); } }
        public virtual /*0x00000518*/ ulong uniqPid { get { ulong ret = HolderExt.vmm(Holder, 1304ul, 8ul, 9); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 1304ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000520*/ uint webCamAccessMode { get { uint ret = HolderExt.vms(Holder, 1312ul, 4ul, 10); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 1312ul, 4ul); GC.KeepAlive(this); } }
        /// <summary>
        /// AppFlags at 1320 is declared before audioAccessMode at 1316, which fills the 4 bytes
        /// between webCamAccessMode and AppFlags. Their read indices of 11 and 12 follow
        /// declaration order.
        /// </summary>
        public virtual /*0x00000528*/ ulong AppFlags { get { ulong ret = HolderExt.vmm(Holder, 1320ul, 8ul, 11); GC.KeepAlive(this); return ret; } set { HolderExt.vml(value, Holder, 1320ul, 8ul); GC.KeepAlive(this); } }
        public virtual /*0x00000524*/ uint audioAccessMode { get { uint ret = HolderExt.vms(Holder, 1316ul, 4ul, 12); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 1316ul, 4ul); GC.KeepAlive(this); } }
        /// <summary>
        /// reason ends at 1332, so the last 4 bytes below the Size of 1336 are not exposed.
        /// </summary>
        public virtual /*0x00000530*/ uint reason { get { uint ret = HolderExt.vms(Holder, 1328ul, 4ul, 13); GC.KeepAlive(this); return ret; } set { HolderExt.vmr(value, Holder, 1328ul, 4ul); GC.KeepAlive(this); } }
    } // HipsAskObjectAction
}
