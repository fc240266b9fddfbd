/*
 * Wraps a native PLC connection-settings record held by an IStructHolder. Its layout is: a uint
 * timeout at 0, a Password storage from 4 to 36, three one-byte flags at 36, 37 and 38, a Login
 * storage from 40 to 72, a HostIpAddress storage from 72 to 104, and a ushort at 104. PlcConfig
 * embeds this record at its offset 68 and builds these wrappers with the owner-and-pointer
 * constructor. Numeric and flag fields are read and written in place, while string fields are
 * read-only. Equals compares all eight fields in declaration order.
 */
namespace NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker
{
    ///<summary>
    /// Параметры подключения к ПЛК.
    ///</summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2081443463u)]
    public class PlcConnectionSettings : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
    {
        /// <summary>
        /// The internal forms fix the id 2081443463 from the attribute. The protected forms let a
        /// derived type pass its own.
        /// </summary>
        internal PlcConnectionSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 2081443463u)
        {
        }
        
        /// <summary>
        /// This is the form PlcConfig.Settings uses, pointing at the record inside the config's
        /// memory.
        /// </summary>
        internal unsafe PlcConnectionSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 2081443463u)
        {
        }
        
        protected unsafe PlcConnectionSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected PlcConnectionSettings(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        
        ///<summary>
        /// Внутренний метод для получения указателя на экземпляр структуры.
        ///</summary>
        ///<returns>
        /// Указатель на экземпляр структуры.
        ///</returns>
        internal unsafe global::solveno_settings_compatibility.PlcChecker.PlcConnectionSettings * v()
        {
            // Gives a typed view of the base address that the properties below offset by hand.
            return (global::solveno_settings_compatibility.PlcChecker.PlcConnectionSettings *)this.m_holder.GetValue();
        }
        
        ///<summary>
        /// Таймаут подключения (в мс).
        ///</summary>
        public unsafe uint ConnectionTimeout
        {
            get
            {
                // The value is stored as an int and returned as uint, in milliseconds. In the
                // default unchecked context a stored -1 reads back as 4294967295, and 0 passes
                // through unchanged.
                int __rv = (*((int *)this.m_holder.GetValue()));
                global::System.GC.KeepAlive(this);
                return (uint)(__rv);
            }
            set
            {
                (*((int *)this.m_holder.GetValue())) = (int)(value);
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Пароль.
        ///</summary>
        public unsafe string Password
        {
            get
            {
                // The storage starts at 4, right after the timeout. It is returned as stored,
                // whatever IsPasswordEnabled says.
                string __res = new string(Module1.ReadString((global::pelnelix.types.StringStorage*)((byte *)this.m_holder.GetValue() + 4)));
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// true – если подключается к виртуальному ПЛК, иначе – false.
        ///</summary>
        public unsafe bool IsVirtualController
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // A C# bool read through a pointer is one byte, which matches the U1 marshalling
                // declared on the getter and setter.
                bool __rv = (*((bool *)((byte *)this.m_holder.GetValue() + 36)));
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                (*((bool *)((byte *)this.m_holder.GetValue() + 36))) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// true – если читать DB-блоки, иначе – false.
        ///</summary>
        public unsafe bool ReadDbDataBlocks
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Second flag byte, next to IsVirtualController.
                bool __rv = (*((bool *)((byte *)this.m_holder.GetValue() + 37)));
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                (*((bool *)((byte *)this.m_holder.GetValue() + 37))) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// true – если используется пароль, иначе – false.
        ///</summary>
        public unsafe bool IsPasswordEnabled
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Third flag byte. Login starts at 40, so byte 39 lies between the flags and the
                // next field.
                bool __rv = (*((bool *)((byte *)this.m_holder.GetValue() + 38)));
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                (*((bool *)((byte *)this.m_holder.GetValue() + 38))) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Логин.
        ///</summary>
        public unsafe string Login
        {
            get
            {
                // This storage spans bytes 40 to 72.
                string __res = new string(Module1.ReadString((global::pelnelix.types.StringStorage*)((byte *)this.m_holder.GetValue() + 40)));
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// IP-адрес ведущей машины.
        ///</summary>
        public unsafe string HostIpAddress
        {
            get
            {
                // This storage spans bytes 72 to 104. The text is returned as stored and is not
                // checked as an address.
                string __res = new string(Module1.ReadString((global::pelnelix.types.StringStorage*)((byte *)this.m_holder.GetValue() + 72)));
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// VD-адрес ведущей машины.
        ///</summary>
        public unsafe ushort HostVdAddress
        {
            get
            {
                // A two-byte unsigned value at 104, so any value from 0 to 65535 round-trips
                // unchanged.
                ushort __rv = (*((ushort *)((byte *)this.m_holder.GetValue() + 104)));
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            set
            {
                (*((ushort *)((byte *)this.m_holder.GetValue() + 104))) = value;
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
            
            global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcConnectionSettings otherObj = obj as global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcConnectionSettings;
            if (otherObj == null)
            {
                return false;
            }
            
            bool __res = false;
            // Comparison order is timeout, Password, the three flags, Login, HostIpAddress, then
            // HostVdAddress. Each string is read from the other object only when every earlier
            // field matched.
            if (this.ConnectionTimeout == otherObj.ConnectionTimeout)
            {
                string tmpOtherObjPassword = otherObj.Password;
                if (this.Password == tmpOtherObjPassword)
                {
                    if (this.IsVirtualController == otherObj.IsVirtualController)
                    {
                        if (this.ReadDbDataBlocks == otherObj.ReadDbDataBlocks)
                        {
                            if (this.IsPasswordEnabled == otherObj.IsPasswordEnabled)
                            {
                                string tmpOtherObjLogin = otherObj.Login;
                                if (this.Login == tmpOtherObjLogin)
                                {
                                    string tmpOtherObjHostIpAddress = otherObj.HostIpAddress;
                                    if (this.HostIpAddress == tmpOtherObjHostIpAddress)
                                    {
                                        // Only when this last field also matches are the two
                                        // settings equal.
                                        if (this.HostVdAddress == otherObj.HostVdAddress)
                                        {
                                            __res = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            
            // Both objects stay reachable until every native read on either side has finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return __res;
        }
    }
}
