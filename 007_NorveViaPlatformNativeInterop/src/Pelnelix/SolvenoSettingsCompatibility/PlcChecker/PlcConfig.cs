/*
 * Wraps a native PLC configuration record held by an IStructHolder. Its layout is: Id text at 0,
 * Description text at 32, PlcType int at 64, a nested PlcConnectionSettings record at 68, and an
 * endpoint list at 176. Settings hands out a PlcConnectionSettings wrapper pointed at offset 68
 * inside this record. Its setter copies another settings record into that spot through
 * Module1.CopyConnectionSettings. Endpoints returns a PlcEndpoint list adapter over the holder.
 * Equals checks all five fields in order, delegating to the nested types' Equals and to
 * SequenceEqual.
 */
namespace NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker
{
    ///<summary>
    /// Конфигурация ПЛК.
    ///</summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 584836040u)]
    public class PlcConfig : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
    {
        /// <summary>
        /// The internal forms fix the id 584836040 from the attribute. The protected forms let a
        /// derived type pass its own.
        /// </summary>
        internal PlcConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 584836040u)
        {
        }
        
        internal unsafe PlcConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 584836040u)
        {
        }
        
        protected unsafe PlcConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected PlcConfig(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        
        ///<summary>
        /// Внутренний метод для получения указателя на экземпляр структуры.
        ///</summary>
        ///<returns>
        /// Указатель на экземпляр структуры.
        ///</returns>
        internal unsafe global::solveno_settings_compatibility.PlcChecker.PlcConfig * v()
        {
            // Gives a typed view of the base address that the properties below offset by hand.
            return (global::solveno_settings_compatibility.PlcChecker.PlcConfig *)this.m_holder.GetValue();
        }
        
        ///<summary>
        /// Идентификатор.
        ///</summary>
        public unsafe string Id
        {
            get
            {
                // The text storage starts at offset 0 and spans 32 bytes up to Description. It is
                // read-only.
                string __res = new string(Module1.ReadText((global::pelnelix.types.TextStorage*)this.m_holder.GetValue()));
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// Описание.
        ///</summary>
        public unsafe string Description
        {
            get
            {
                // This text storage spans bytes 32 to 64, where PlcType starts.
                string __res = new string(Module1.ReadText((global::pelnelix.types.TextStorage*)((byte *)this.m_holder.GetValue() + 32)));
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// Тип ПЛК.
        ///</summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcType PlcType
        {
            get
            {
                // Casting an int to the enum accepts any value. A stored 99 comes back as
                // (PlcType)99 even if no member has that value, and the setter writes whatever int
                // the enum holds.
                int __rv = (*((int *)((byte *)this.m_holder.GetValue() + 64)));
                global::System.GC.KeepAlive(this);
                return (global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcType)(__rv);
            }
            set
            {
                (*((int *)((byte *)this.m_holder.GetValue() + 64))) = (int)(value);
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Настройки для подключения к ПЛК.
        ///</summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcConnectionSettings Settings
        {
            get
            {
                global::solveno_settings_compatibility.PlcChecker.PlcConfig * __obj = (global::solveno_settings_compatibility.PlcChecker.PlcConfig *)this.m_holder.GetValue();
                // Uses the owner-and-pointer constructor with this holder and the address 68 bytes
                // in. A new wrapper is built on each call.
                global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcConnectionSettings __ret = new global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcConnectionSettings(this.m_holder, (void *)((byte *)__obj + 68));
                global::System.GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                // A null value throws NullReferenceException here, before anything is written.
                void * __srcPointer = value.m_holder.GetValue();
                global::solveno_settings_compatibility.PlcChecker.PlcConnectionSettings * __value =  (global::solveno_settings_compatibility.PlcChecker.PlcConnectionSettings *)__srcPointer;
                // Copies the source record's contents into offset 68. The wrapper previously
                // returned by the getter is not replaced.
                Module1.CopyConnectionSettings((global::solveno_settings_compatibility.PlcChecker.PlcConnectionSettings *)((byte *)this.m_holder.GetValue() + 68), __value);
                // Both the destination wrapper and the source stay reachable until the native copy
                // has finished.
                global::System.GC.KeepAlive(this);
                global::System.GC.KeepAlive(value);
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Точки подключения.
        ///</summary>
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcEndpoint> Endpoints
        {
            get
            {
                // Offset 176 is 68 plus the 108 bytes of the settings record. The settings
                // record's last field, a ushort at its offset 104, ends at 106 within that span.
                void * __field = (void *)((byte *)this.m_holder.GetValue() + 176);
                global::NorveVia.Platform.NativeInterop.Details.PlcEndpointListAdapter __ret = new global::NorveVia.Platform.NativeInterop.Details.PlcEndpointListAdapter(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, __field));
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
            
            global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcConfig otherObj = obj as global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcConfig;
            if (otherObj == null)
            {
                return false;
            }
            
            bool __res = false;
            // Id and Description are compared first as ordinal strings, then PlcType.
            string tmpOtherObjId = otherObj.Id;
            if (this.Id == tmpOtherObjId)
            {
                string tmpOtherObjDescription = otherObj.Description;
                if (this.Description == tmpOtherObjDescription)
                {
                    if (this.PlcType == otherObj.PlcType)
                    {
                        // PlcConnectionSettings.Equals compares all eight connection fields, using
                        // new wrappers on both sides.
                        if (this.Settings.Equals(otherObj.Settings))
                        {
                            global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.PlcEndpoint> tmpOtherObjEndpoints = otherObj.Endpoints;
                            // Endpoints are compared pairwise in order with the default equality
                            // comparer for PlcEndpoint, which overrides Equals to compare its
                            // fields.
                            if (global::System.Linq.Enumerable.SequenceEqual(this.Endpoints, tmpOtherObjEndpoints))
                            {
                                __res = true;
                            }
                        }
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
