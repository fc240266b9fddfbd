/*
 * Wraps a native rule record: Name is copied out of a native character buffer at the start of the
 * struct, and Equals compares the name together with five lists such as content categories,
 * principals and address masks.
 */
using System;
using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop;
using Microsoft.Win32.SafeHandles;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id = 1169974137u)]
    public partial class RuleWC : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Each read builds a new string from Module1.ReadNativeChars applied to the character
        /// buffer at offset zero; there is no setter here.
        /// </summary>
        public string Name
        {
            get
            {
                unsafe
                {
                    string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer *)this.GetNativeValue()));
                    GC.KeepAlive(this);
                    return result;
                }
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            RuleWC s = obj as RuleWC;
            if (s == null)
            {
                return false;
            }
            bool result;
            // Name is compared ordinally with ==, and each list goes through SequenceEqual, which
            // needs equal lengths and the same order and throws on a null list. Because &&
            // short-circuits, later lists are read only when all earlier ones match; a Name
            // mismatch reads no lists at all.
            if (this.Name == s.Name && System.Linq.Enumerable.SequenceEqual(this.ContentCategories, s.ContentCategories) && System.Linq.Enumerable.SequenceEqual(this.ContentCategorySource, s.ContentCategorySource) && System.Linq.Enumerable.SequenceEqual(this.DataTypeCategories, s.DataTypeCategories) && System.Linq.Enumerable.SequenceEqual(this.Principals, s.Principals) && System.Linq.Enumerable.SequenceEqual(this.AddressMasks, s.AddressMasks))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
        internal RuleWC(IStructHolder holder) : base(holder, 1169974137u)
        {
        }
        internal unsafe RuleWC(IStructHolder owner, void * pointer) : base(owner, pointer, 1169974137u)
        {
        }
        protected unsafe RuleWC(IStructHolder owner, void * pointer, uint id) : base(owner, pointer, id)
        {
        }
        protected RuleWC(IStructHolder holder, uint id) : base(holder, id)
        {
        }
        internal unsafe product.subsystem.reporting.RuleWC * GetNativePointer()
        {
            return (product.subsystem.reporting.RuleWC *)(void*)this.GetNativeValue();
        }
    }
}
