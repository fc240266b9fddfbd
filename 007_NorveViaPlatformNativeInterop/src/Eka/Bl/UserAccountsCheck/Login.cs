using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 148040459u)]
    public partial class Login : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The id given to the base selects the native login struct type the holder creates.
        /// </summary>
        internal Login(IStructHolder holder)
            : base(holder, 148040459u)
        {
        }
        internal unsafe Login(IStructHolder owner, void* pointer)
            : base(owner, pointer, 148040459u)
        {
        }
        protected unsafe Login(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected Login(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        /// <summary>
        /// Native pointer for interop callers; it stays valid only while this wrapper and its
        /// holder are alive.
        /// </summary>
        internal unsafe bl.user_accounts_check.Login* GetLoginPointer()
        {
            return (bl.user_accounts_check.Login*)GetNativeValue();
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
                Login other = obj as Login;
                if (other == null)
                {
                    result = false;
                }
                else if ((LoginType == other.LoginType) && (LoginProperty == other.LoginProperty))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            // Prevents collection while the native fields are still being read for the comparison.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
