/*
 * Wraps a native firmware record held by an IStructHolder. It exposes a byte list at offset 0, a
 * native datetime_t at offset 16 and a string storage at offset 24. Hash returns a list adapter
 * over the holder, Timestamp converts the native time into a DateTime, and PlcInfo builds a
 * managed string. All three are read-only here. Equals compares them in that order and stops at
 * the first mismatch.
 */
namespace NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker
{
    ///<summary>
    /// Информация о прошивке.
    ///</summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 836892052u)]
    public class Firmware : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
    {
        /// <summary>
        /// The internal forms fix the id 836892052 from the attribute. The protected forms let a
        /// derived type pass its own.
        /// </summary>
        internal Firmware(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 836892052u)
        {
        }
        
        internal unsafe Firmware(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 836892052u)
        {
        }
        
        protected unsafe Firmware(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected Firmware(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        
        ///<summary>
        /// Внутренний метод для получения указателя на экземпляр структуры.
        ///</summary>
        ///<returns>
        /// Указатель на экземпляр структуры.
        ///</returns>
        internal unsafe global::solveno_settings_compatibility.PlcChecker.Firmware * v()
        {
            // Gives a typed view of the base address that the properties below offset by hand.
            return (global::solveno_settings_compatibility.PlcChecker.Firmware *)this.m_holder.GetValue();
        }
        
        ///<summary>
        /// Хеш-сумма прошивки.
        ///</summary>
        public unsafe global::System.Collections.Generic.IList<byte> Hash
        {
            get
            {
                // The list storage starts at the very beginning of the record. A new adapter over
                // the holder is made on each call.
                void * __field = (void *)this.m_holder.GetValue();
                global::NorveVia.Platform.NativeInterop.Details.ByteListAdapter __ret = new global::NorveVia.Platform.NativeInterop.Details.ByteListAdapter(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, __field));
                global::System.GC.KeepAlive(this);
                return __ret;
            }
        }
        
        ///<summary>
        /// Дата сборки.
        ///</summary>
        public unsafe global::System.DateTime Timestamp
        {
            get
            {
                global::pelnelix.types.datetime_t __bound;
                global::solveno_settings_compatibility.PlcChecker.Firmware * __arrayPtr = (global::solveno_settings_compatibility.PlcChecker.Firmware *)this.m_holder.GetValue();
                // The native time is first loaded into the local __bound from offset 16, so the
                // conversion below works on that local value.
                __bound = (*((global::pelnelix.types.datetime_t *)((byte *)__arrayPtr + 16)));
                // Module1.ToDateTime turns the native value into a DateTime.
                global::System.DateTime __res = Module1.ToDateTime(__bound);
                global::System.GC.KeepAlive(this);
                return __res;
            }
        }
        
        ///<summary>
        /// Информация о прошивке.
        ///</summary>
        public unsafe string PlcInfo
        {
            get
            {
                // Offset 24 comes right after the 8 bytes of the native time at 16.
                string __res = new string(Module1.ReadString((global::pelnelix.types.StringStorage*)((byte *)this.m_holder.GetValue() + 24)));
                global::System.GC.KeepAlive(this);
                return __res;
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
            
            global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.Firmware otherObj = obj as global::NorveVia.Platform.NativeInterop.Pelnelix.SolvenoSettingsCompatibility.PlcChecker.Firmware;
            if (otherObj == null)
            {
                return false;
            }
            
            bool __res = false;
            global::System.Collections.Generic.IList<byte> tmpOtherObjHash = otherObj.Hash;
            // The hashes must have the same length and the same bytes in the same order. For
            // example, {1,2} and {2,1} are not equal.
            if (global::System.Linq.Enumerable.SequenceEqual(this.Hash, tmpOtherObjHash))
            {
                global::System.DateTime tmpOtherObjTimestamp = otherObj.Timestamp;
                // DateTime equality compares ticks only, so two values at the same instant with
                // different Kind still match.
                if (this.Timestamp == tmpOtherObjTimestamp)
                {
                    string tmpOtherObjPlcInfo = otherObj.PlcInfo;
                    if (this.PlcInfo == tmpOtherObjPlcInfo)
                    {
                        __res = true;
                    }
                }
            }
            
            // Keeps both wrappers reachable until all native reads on either side are done.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return __res;
        }
    }
}
