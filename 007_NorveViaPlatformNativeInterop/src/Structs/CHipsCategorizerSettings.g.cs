#nullable enable
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Imports;
using static NorveVia.Platform.NativeInterop.Imports.KlPlatformHelper;

#pragma warning disable 618
namespace NorveVia.Platform.NativeInterop.Structs
{
    [NativeStructInfoAttribute(Id = 3213705728, Size = 36)]
    public class CHipsCategorizerSettings : NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        public virtual string CategoryIndexPath
        {
            get 
            {
                return IStructHolder_GetStringState(Holder, 8u, 12u, 0u);
            }
            set 
            {
                IStructHolder_SetStringState(value, Holder, 8u, 12u);
            }
        }
        public virtual string CacheFilePath
        {
            get 
            {
                return IStructHolder_GetStringState(Holder, 20u, 12u, 1u);
            }
            set 
            {
                IStructHolder_SetStringState(value, Holder, 20u, 12u);
            }
        }
        public virtual uint FrameSize
        {
            get 
            {
                return IntPtrExtensions.GetValueAt<uint>(Holder.GetValue(), 32);
            }
            set 
            {
                IntPtrExtensions.SetValueAt<uint>(value, Holder, 32u, 4u);
            }
        }
        public CHipsCategorizerSettings() : this(3213705728) {}
        internal CHipsCategorizerSettings(IStructHolder holder) : base(holder) {}
        protected CHipsCategorizerSettings(uint id) : base(id) {}
        public override bool Equals(Object other)
        {
            bool res = false;
            if(other is CHipsCategorizerSettings casted)
            {
                res = true;
                res &= CategoryIndexPath == casted.CategoryIndexPath;
                res &= CacheFilePath == casted.CacheFilePath;
                res &= FrameSize == casted.FrameSize;
            }
            return res;
        }
    }
}
#pragma warning restore 618
