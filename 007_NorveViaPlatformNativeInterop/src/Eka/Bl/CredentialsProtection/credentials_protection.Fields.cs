// The password-reuse control fields that PasswordControlSettings.Equals and CategorySettings.Equals
// compare and the additional settings page reads. The layout is inferred: each record keeps the field
// its file reads at offset 0, and the missing fields follow in the order Equals reads them (flags one
// byte each, the category list 16 bytes at an 8-byte boundary, ids 4 bytes).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection
{
    public partial class PasswordControlSettings
    {
        /// <summary>
        /// A new native record, as the password control settings controller starts from.
        /// </summary>
        public PasswordControlSettings()
            : this(NativePragueStruct.Create(650403848u))
        {
        }

        public unsafe bool ShouldAskUserToEnableDuplicatePasswordControl
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 1) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 1) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe bool StorePasswordsReuseInfo
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 2) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 2) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe IList<CategorySettings> DuplicatePasswordCategorySettings
        {
            get
            {
                var result = new CategorySettingsList(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class CategorySettings
    {
        public unsafe bool Protect
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *((byte*)GetNativeValue() + 4) != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *((byte*)GetNativeValue() + 4) = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        public unsafe uint WebServiceCategoryId
        {
            get { uint result = *(uint*)((byte*)GetNativeValue() + 8); GC.KeepAlive(this); return result; }
            set { *(uint*)((byte*)GetNativeValue() + 8) = value; GC.KeepAlive(this); }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Details
{
    /// <summary>
    /// List view over a native vector of CategorySettings items. Items are held by the native side
    /// through the holder.
    /// </summary>
    internal class CategorySettingsList : VectorWrapperBase<NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection.CategorySettings>
    {
        public CategorySettingsList(IStructHolder holder)
            : base(holder)
        {
        }

        public override NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection.CategorySettings this[int index]
        {
            get => GetImpl<NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection.CategorySettings>(index);
            set => SetImpl(index, value);
        }

        public override int Count => CountImpl();

        public override void Add(NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection.CategorySettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, NorveVia.Platform.NativeInterop.Eka.Bl.CredentialsProtection.CategorySettings item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
