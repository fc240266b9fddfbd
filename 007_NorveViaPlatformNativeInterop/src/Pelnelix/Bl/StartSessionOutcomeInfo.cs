/*
 * Wraps a native session-start outcome record held by an IStructHolder and reads its fields
 * straight from memory at fixed byte offsets. Result is a 4-byte int at offset 0, and
 * CheckedDiskName is a text storage that begins at offset 4. Each accessor asks the holder for the
 * base address, adds the offset and converts the value, then calls GC.KeepAlive(this). Equals
 * compares the two fields in that order through the same getters.
 */
namespace NorveVia.Platform.NativeInterop.Pelnelix.Bl
{
    ///<summary>
    /// Структура, содержит информацию о результате запуска сеанса.
    ///</summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 3124504807u)]
    public class StartSessionOutcomeInfo : global::NorveVia.Platform.NativeInterop.Details.PelnelixStruct, global::NorveVia.Platform.NativeInterop.Structs.IUnknownStruct
    {
        /// <summary>
        /// Holder-only form. The id 3124504807 matches the NativeStructInfo attribute, so the two
        /// must change together.
        /// </summary>
        internal StartSessionOutcomeInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 3124504807u)
        {
        }
        
        /// <summary>
        /// Owner-and-pointer form, for a record that lives at an address inside memory the owner
        /// holds.
        /// </summary>
        internal unsafe StartSessionOutcomeInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 3124504807u)
        {
        }
        
        /// <summary>
        /// The protected forms take the id from the caller, so a derived type can pass its own.
        /// </summary>
        protected unsafe StartSessionOutcomeInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected StartSessionOutcomeInfo(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        
        ///<summary>
        /// Внутренний метод для получения указателя на экземпляр структуры.
        ///</summary>
        ///<returns>
        /// Указатель на экземпляр структуры.
        ///</returns>
        internal unsafe global::bl.StartSessionOutcomeInfo * v()
        {
            // Gives a typed view of the same base address that the properties below offset by
            // hand.
            return (global::bl.StartSessionOutcomeInfo *)this.m_holder.GetValue();
        }
        
        ///<summary>
        /// Результат запуска сеанса.
        ///</summary>
        public unsafe int Result
        {
            get
            {
                // Offset 0. The value is read from native memory on every call and is never
                // cached.
                int __rv = (*((int *)this.m_holder.GetValue()));
                // Keeps this wrapper, and with it its holder, reachable until the raw read is
                // done, so the collector cannot reclaim them while the pointer is in use.
                global::System.GC.KeepAlive(this);
                return __rv;
            }
            set
            {
                (*((int *)this.m_holder.GetValue())) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        
        ///<summary>
        /// Имя диска который проверяется.
        ///</summary>
        public unsafe string CheckedDiskName
        {
            get
            {
                // The text begins 4 bytes in, right after the int Result. A new managed string is
                // built on each call, and there is no setter.
                string __res = new string(Module1.ReadText((global::pelnelix.types.TextStorage*)((byte *)this.m_holder.GetValue() + 4)));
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
            // Null or a different type gives false before any native memory is read.
            if (obj == null)
            {
                return false;
            }
            
            global::NorveVia.Platform.NativeInterop.Pelnelix.Bl.StartSessionOutcomeInfo otherObj = obj as global::NorveVia.Platform.NativeInterop.Pelnelix.Bl.StartSessionOutcomeInfo;
            if (otherObj == null)
            {
                return false;
            }
            
            bool __res = false;
            // Result is checked first, and CheckedDiskName is read only when Result matches. The
            // string comparison is ordinal and case-sensitive.
            if (this.Result == otherObj.Result)
            {
                string tmpOtherObjCheckedDiskName = otherObj.CheckedDiskName;
                if (this.CheckedDiskName == tmpOtherObjCheckedDiskName)
                {
                    __res = true;
                }
            }
            
            // obj is kept alive as well, because its getters also read through its own holder.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            return __res;
        }
    }
}
