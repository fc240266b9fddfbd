/*
 * Wraps a native request struct whose one exposed field is a list of dump file names, which it
 * reads in place through the struct holder. The constructors bind the wrapper to a holder. The
 * DumpFiles getter builds a list view over the holder's memory, and Equals compares two requests
 * by that list.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;

#pragma warning disable 169
// ReSharper disable once CheckNamespace
namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart.Balloons
{
    /// <summary>
    /// The id in the attribute is repeated in both internal constructors, so all three must change
    /// together.
    /// </summary>
    [NativeStructInfo(Id = 3884114997u)]
    public unsafe class DumpReportRequest : EkaStruct, IUnknownStruct
    {
        internal DumpReportRequest(IStructHolder holder) : base(holder, 3884114997u) { }

        internal DumpReportRequest(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3884114997u) { }

        protected DumpReportRequest(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id) { }

        protected DumpReportRequest(IStructHolder holder, uint id) : base(holder, id) { }

        internal product.kart.balloons.DumpReportRequest* v()
        {
            return (product.kart.balloons.DumpReportRequest*)(m_holder.GetValue());
        }
        public IList<string> DumpFiles
        {
            get
            {
                void* ptr = m_holder.GetValue();
                // The list starts at offset zero of the native struct, so the struct's own address
                // serves as the field address.
                var r = new StringList(new StructHolderFieldReference(m_holder, ptr));
                
                // Keeps this wrapper, and through it m_holder, reachable until the raw pointer has
                // been wrapped in the list.
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                
                return r;
            }
        }
    [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            var rhs = obj as DumpReportRequest;
            if (rhs == null) return false;

            // SequenceEqual compares element by element in order, so the same names in another
            // order are unequal, while two empty lists are equal.
            var r = DumpFiles.SequenceEqual(rhs.DumpFiles);
            
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            
            return r;
        }
    }
}
#pragma warning restore 169
