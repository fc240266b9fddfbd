/*
 * Exposes a native struct as a managed object whose equality depends only on its DataClass value.
 * Construction matches the other wrappers: internal holder and owner-plus-pointer forms bound to
 * the attribute's id, and protected forms that take an id for subclasses. NativeLeakedDataPointer
 * gives internal callers the typed native pointer.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl.UserAccountsCheck
{
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 410409820u)]
    public partial class LeakedData : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal LeakedData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
        : base(holder, 410409820u)
        {
        }
        internal unsafe LeakedData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
        : base(owner, pointer, 410409820u)
        {
        }
        protected unsafe LeakedData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
        : base(owner, pointer, id)
        {
        }
        protected LeakedData(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
        : base(holder, id)
        {
        }
        internal unsafe NativeLayouts.bl.user_accounts_check.LeakedData* NativeLeakedDataPointer()
        {
            return (NativeLayouts.bl.user_accounts_check.LeakedData*)GetNativeValue();
        }
        public override global::System.Boolean Equals(global::System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }
            LeakedData other = obj as LeakedData;
            if (other == null)
            {
                return false;
            }
            // Only DataClass is compared, so two wrappers over different native blocks are equal
            // whenever that one value matches.
            bool result = (this.DataClass == other.DataClass);
            // Keeping both this and obj alive covers the reads of each side's native memory made
            // in the comparison above.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return result;
        }
    }
}
