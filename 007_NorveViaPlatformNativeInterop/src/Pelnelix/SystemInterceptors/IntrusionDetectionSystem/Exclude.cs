/*
 * Wraps a native intrusion-detection exclusion record held by an IStructHolder. It exposes an
 * optional IP protocol byte at offset 0, a nested IpNetworkT at offset 8 and a list of PortRangeT
 * at offset 40. All three properties are read-only here. The protocol is decoded by
 * Module1.ReadOptionalByte, the network comes back as a wrapper over this holder and address, and
 * the ports come back as a new list adapter on each call. Equals compares the three fields in that
 * order.
 */
namespace NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem
{
    /// <summary>
    /// The id 2721691451 must match the one the internal constructors pass to the base.
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2721691451u)]
    public class Exclude : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
    {
        /// <summary>
        /// The protected forms let a derived type pass its own id.
        /// </summary>
        internal Exclude(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2721691451u)
        {
        }
        
        internal unsafe Exclude(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2721691451u)
        {
        }
        
        protected unsafe Exclude(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected Exclude(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        
        ///<summary>
        /// Внутренний метод для получения указателя на экземпляр структуры.
        ///</summary>
        ///<returns>
        /// Указатель на экземпляр структуры.
        ///</returns>
        internal unsafe global::system_interceptors.intrusion_detection_system.Exclude * v()
        {
            // Gives a typed view of the base address that the properties below offset by hand.
            return (global::system_interceptors.intrusion_detection_system.Exclude *)this.m_holder.GetValue();
        }
        
        ///<summary>
        /// Номер протокола IP.
        ///</summary>
        public unsafe byte? IpProto
        {
            get
            {
                // Returns null when the optional storage holds no value, otherwise the stored
                // byte.
                byte? __rv = Module1.ReadOptionalByte((global::pelnelix.OptionalByteStorage *)this.m_holder.GetValue());
                global::System.GC.KeepAlive(this);
                return __rv;
            }
        }
        
        ///<summary>
        /// Удаленный адрес.
        ///</summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem.IpNetworkT RemoteAddress
        {
            get
            {
                global::system_interceptors.intrusion_detection_system.Exclude * __obj = (global::system_interceptors.intrusion_detection_system.Exclude *)this.m_holder.GetValue();
                // The network wrapper is given this holder and the address 8 bytes in. A new
                // wrapper is built on each call.
                global::NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem.IpNetworkT __ret = new global::NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem.IpNetworkT(this.m_holder, (void *)((byte *)__obj + 8));
                global::System.GC.KeepAlive(this);
                return __ret;
            }
        }
        
        /// <summary>
        /// The list storage starts at offset 40, 32 bytes after RemoteAddress begins. Each call
        /// wraps the holder and field address in a new adapter.
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem.PortRangeT> LocalPorts
        {
            get
            {
                void * __field = (void *)((byte *)this.m_holder.GetValue() + 40);
                global::NorveVia.Platform.NativeInterop.Details.PortRangeListAdapter __ret = new global::NorveVia.Platform.NativeInterop.Details.PortRangeListAdapter(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, __field));
                global::System.GC.KeepAlive(this);
                return __ret;
            }
        }
        
        ///<summary>
        /// Проверка на равенство.
        ///</summary>
        ///<returns>
        /// Результат сравнения.
        ///</returns>
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            
            global::NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem.Exclude otherObj = obj as global::NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem.Exclude;
            if (otherObj == null)
            {
                return false;
            }
            
            bool __res = false;
            byte? tmpOtherObjIpProto = otherObj.IpProto;
            // Nullable equality works even when this.IpProto is null. Two nulls are equal, null
            // and 6 are not, and 6 and 6 are.
            if (this.IpProto.Equals(tmpOtherObjIpProto))
            {
                global::NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem.IpNetworkT tmpOtherObjRemoteAddress = otherObj.RemoteAddress;
                // The nested network decides equality through IpNetworkT.Equals, using new
                // wrappers on both sides.
                if (this.RemoteAddress.Equals(tmpOtherObjRemoteAddress))
                {
                    global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Pelnelix.SystemInterceptors.IntrusionDetectionSystem.PortRangeT> tmpOtherObjLocalPorts = otherObj.LocalPorts;
                    // Port ranges must match in count and in order, so the same ranges listed in a
                    // different order make the exclusions unequal.
                    if (global::System.Linq.Enumerable.SequenceEqual(this.LocalPorts, tmpOtherObjLocalPorts))
                    {
                        __res = true;
                    }
                }
            }
            
            // Both objects stay reachable until the last native read on either side.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return __res;
        }
    }
}
