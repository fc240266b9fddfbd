using System;
using System.Linq;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [NativeStructInfo(Id = 2612593100u)]
    public partial class AccountsBreach : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Builds a wrapper whose native storage comes from the holder; the id passed to the base
        /// ties this wrapper to the native breach struct type.
        /// </summary>
        internal AccountsBreach(IStructHolder holder)
            : base(holder, 2612593100u)
        {
        }
        /// <summary>
        /// Wraps native memory at the given pointer owned by another holder, so the owner must
        /// outlive this wrapper.
        /// </summary>
        internal unsafe AccountsBreach(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2612593100u)
        {
        }
        protected unsafe AccountsBreach(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        protected AccountsBreach(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
        internal unsafe bl.user_accounts_check.AccountsBreach* GetAccountsBreachPointer()
        {
            // Every field read below goes through this pointer; keeping this object alive for the
            // length of the read keeps the memory behind it valid.
            return (bl.user_accounts_check.AccountsBreach*)GetNativeValue();
        }
        public unsafe string Domain
        {
            get
            {
                // Copies the native characters into a managed string, so the result stays valid
                // after this wrapper is released.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // Keeps this wrapper reachable until the native read is done; without it the
                // collector could free the holder during the copy.
                GC.KeepAlive(this);
                return result;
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
                AccountsBreach other = obj as AccountsBreach;
                if (other == null)
                {
                    result = false;
                }
                else if ((Domain == other.Domain) && (BreachName == other.BreachName) && (LeakedData.SequenceEqual(other.LeakedData)) && (Date == other.Date) && (AffectedAccountsCount == other.AffectedAccountsCount))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            // Both objects stay alive until every property read in the comparison has finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
