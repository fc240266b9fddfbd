// The Application, Category and GameSettings properties that their Equals and their callers (the
// parental-control application settings) read, on the pattern of the sibling wrappers. The layout of
// the native records is inferred from the callers: the fields lie one after another in the order the
// wrappers' Equals reads them, after the first field that the wrapper itself reads at offset zero;
// 16 bytes a vector. The real offsets are not known.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;

namespace cf.parental_control
{
    public unsafe partial struct Application
    {
        public long ApplicationId;
        public fixed byte Categories[16];
        public NativeLayouts.types.NativeCharBuffer LocalizedName;
        public NativeLayouts.types.NativeCharBuffer Path;
        public Restriction Restriction;
    }

    public unsafe partial struct Category
    {
        public NativeLayouts.guid_t CategoryId;
        public NativeLayouts.types.NativeCharBuffer LocalizedName;
        public byte IsBlocked;
    }

    public unsafe partial struct GameSettings
    {
        public NativeLayouts.NativeEnabledValue BlockByAgeRating;
        public byte BlockByAdultContentCategoriesEnabled;
        public fixed byte ApplicationContentCategories[16];
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Cf.ParentalControl
{
    public partial class Application
    {
        public unsafe IList<ApplicationCategoryId> Categories
        {
            get
            {
                IList<ApplicationCategoryId> result = new ApplicationCategoryIdList(new StructHolderFieldReference(m_holder, GetNativePointer()->Categories));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string LocalizedName
        {
            get
            {
                string result = new string(Module1.ReadNativeChars(&GetNativePointer()->LocalizedName));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Path
        {
            get
            {
                string result = new string(Module1.ReadNativeChars(&GetNativePointer()->Path));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe Restriction Restriction
        {
            get
            {
                Restriction result = new Restriction(m_holder, &GetNativePointer()->Restriction);
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class Category
    {
        /// <summary>
        /// A new native record of this struct (the custom programs category is built on one).
        /// </summary>
        public Category()
            : this(NativePragueStruct.Create(3506322539U))
        {
        }

        public unsafe string LocalizedName
        {
            get
            {
                string result = new string(Module1.ReadNativeChars(&GetNativePointer()->LocalizedName));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsBlocked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = GetNativePointer()->IsBlocked != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                GetNativePointer()->IsBlocked = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }
    }

    public partial class GameSettings
    {
        public unsafe bool BlockByAdultContentCategoriesEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = GetNativePointer()->BlockByAdultContentCategoriesEnabled != 0;
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                GetNativePointer()->BlockByAdultContentCategoriesEnabled = value ? (byte)1 : (byte)0;
                GC.KeepAlive(this);
            }
        }

        public unsafe IList<uint> ApplicationContentCategories
        {
            get
            {
                IList<uint> result = new UIntList(new StructHolderFieldReference(m_holder, GetNativePointer()->ApplicationContentCategories));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
