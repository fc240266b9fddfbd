using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Wrapper over native class ProfileExList
    /// </summary>
    [NativeStructInfo(Id = 0x00161000, Size = 32)]
    public class ProfileExList : PragueStruct
    {
        /// <summary>
        /// It's an internal constructor from IStructHolder
        /// </summary>
        /// <param name="holder">The internal wrapper of pointer</param>
        internal ProfileExList(IStructHolder holder) : base(holder)
        {
        }
        /// <summary>
        /// It's an internal constructor with an custom id
        /// </summary>
        /// <param name="id"></param>
        protected ProfileExList(UInt32 id) : base(id)
        {
        }
        /// <summary>
        /// Standard constructor
        /// </summary>
        public ProfileExList() : base(0x00161000)
        {
        }
        /// <summary>
        /// The only field, starting at 16 after the base struct's bytes. It is read-only as a
        /// property, so entries are changed through the returned list itself.
        /// </summary>
        public virtual IExtendedList<NorveVia.Platform.NativeInterop.Details.PragueStruct> ProfileExList0 {
            get
            {
                IExtendedList<NorveVia.Platform.NativeInterop.Details.PragueStruct> retVal;
                var holder = Holder;
                retVal = Module1.vfd(holder, 16UL, 12UL, 0UL);
                GC.KeepAlive(this);
                return retVal;
            }
        }
    }
}
