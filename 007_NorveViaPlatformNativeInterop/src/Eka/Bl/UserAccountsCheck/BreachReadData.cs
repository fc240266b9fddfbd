using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 1542880893u)]
    public partial class BreachReadData : EkaStruct, IUnknownStruct
    {
        internal BreachReadData(IStructHolder holder)
            : base(holder, 1542880893u)
        {
        }
        internal unsafe BreachReadData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1542880893u)
        {
        }
        protected unsafe BreachReadData(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected BreachReadData(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.BreachReadData* GetBreachReadDataPointer()
        {
            return (bl.user_accounts_check.BreachReadData*)GetNativeValue();
        }
        public unsafe AccountsBreach Breach
        {
            get
            {
                bl.user_accounts_check.BreachReadData* ptr = (bl.user_accounts_check.BreachReadData*)GetNativeValue();
                // The nested breach shares this record's holder and points into the same native
                // memory, so writes through it change this record.
                AccountsBreach result = new AccountsBreach(m_holder, ptr);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Copies the given breach's native fields into this record's breach instead of
                // storing a reference to the managed wrapper.
                bl.user_accounts_check.AccountsBreach* ptr = (bl.user_accounts_check.AccountsBreach*)GetNativeValue();
                // A null value throws here before anything is copied.
                bl.user_accounts_check.AccountsBreach* ptr2 = (bl.user_accounts_check.AccountsBreach*)value.NativeValue;
                Module1.qkg(ptr, ptr2);
                GC.KeepAlive(this);
                // The source wrapper must stay alive until the native copy ends, or its memory
                // could be freed during the copy.
                GC.KeepAlive(value);
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                BreachReadData other = obj as BreachReadData;
                if (other == null)
                {
                    result = false;
                }
                else if ((Breach.Equals(other.Breach)) && (IsDetailedDataRead == other.IsDetailedDataRead) && (IsIgnored == other.IsIgnored))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            // Keeps both wrappers alive through the nested property reads, which touch native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
