/*
 * Wraps one native PLC endpoint record held by an IStructHolder. Its layout is: an IpAddress
 * string storage from 0 to 32, a ushort port at 32, rack and slot bytes at 34 and 35, and a ushort
 * at 36. These records are the elements of PlcConfig.Endpoints. Numeric fields are read and
 * written in place, and the address string is read-only. Equals compares all five fields in one
 * short-circuiting condition.
 */
namespace NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker
{
    ///<summary>
    /// Настройки для подключения к ПЛК.
    ///</summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3594066957u)]
    public class PlcEndpoint : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
    {
        /// <summary>
        /// The internal forms fix the id 3594066957 from the attribute. The protected forms let a
        /// derived type pass its own.
        /// </summary>
        internal PlcEndpoint(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3594066957u)
        {
        }
        
        internal unsafe PlcEndpoint(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3594066957u)
        {
        }
        
        protected unsafe PlcEndpoint(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected PlcEndpoint(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        
        ///<summary>
        /// Внутренний метод для получения указателя на экземпляр структуры.
        ///</summary>
        ///<returns>
        /// Указатель на экземпляр структуры.
        ///</returns>
        internal unsafe global::solveno_settings_compatibility.PlcChecker.PlcEndpoint * v()
        {
            // Gives a typed view of the base address that the properties below offset by hand.
            return (global::solveno_settings_compatibility.PlcChecker.PlcEndpoint *)this.m_holder.GetValue();
        }
        
        ///<summary>
        /// IP-адрес ПЛК.
        ///</summary>
        public unsafe string IpAddress
        {
            get
            {
                // The storage starts at the record's base address. A new managed string is built
                // on each call.
                string __res = new string(Module1.ReadString((global::pelnelix.types.StringStorage*)this.m_holder.GetValue()));
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// TCP-порт ПЛК.
        ///</summary>
        public unsafe ushort PortNumber
        {
            get
            {
                // Offset 32 comes right after the 32-byte address storage. It is a two-byte value,
                // from 0 to 65535.
                ushort __rv = (*((ushort *)((byte *)this.m_holder.GetValue() + 32)));
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            set
            {
                (*((ushort *)((byte *)this.m_holder.GetValue() + 32))) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Номер рэка.
        ///</summary>
        public unsafe byte RackNumber
        {
            get
            {
                // One byte at 34, so values from 0 to 255.
                byte __rv = (*((byte *)((byte *)this.m_holder.GetValue() + 34)));
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            set
            {
                (*((byte *)((byte *)this.m_holder.GetValue() + 34))) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Номер слота.
        ///</summary>
        public unsafe byte SlotNumber
        {
            get
            {
                // One byte at 35, directly after the rack number.
                byte __rv = (*((byte *)((byte *)this.m_holder.GetValue() + 35)));
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            set
            {
                (*((byte *)((byte *)this.m_holder.GetValue() + 35))) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// VD-адрес.
        ///</summary>
        public unsafe ushort VdAddress
        {
            get
            {
                // Two bytes at 36, so the record's fields end at 38.
                ushort __rv = (*((ushort *)((byte *)this.m_holder.GetValue() + 36)));
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            set
            {
                (*((ushort *)((byte *)this.m_holder.GetValue() + 36))) = value;
                global::System.GC.KeepAlive(this);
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
            
            global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcEndpoint otherObj = obj as global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcEndpoint;
            if (otherObj == null)
            {
                return false;
            }
            
            bool __res;
            string tmpOtherObjIpAddress = otherObj.IpAddress;
            // The && chain stops at the first mismatch. With equal addresses but ports 102 and
            // 502, it returns false without reading rack, slot or VdAddress.
            if (this.IpAddress == tmpOtherObjIpAddress && this.PortNumber == otherObj.PortNumber && this.RackNumber == otherObj.RackNumber && this.SlotNumber == otherObj.SlotNumber && this.VdAddress == otherObj.VdAddress)
            {
                __res = true;
            } else
            {
                __res = false;
            }
            
            // Both objects stay reachable until the native reads in the condition are done.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return __res;
        }
    }
}
