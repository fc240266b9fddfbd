/*
 * Wraps a native software-update settings record. LogsPath copies the record's leading character
 * buffer into a new string on each read. Equals compares thirteen members with == in a fixed order
 * and stops at the first difference, so two records are equal only when every member matches.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using sw_SwUpdEkaSettings5=sw.SwUpdEkaSettings5;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    [NativeStructInfo(Id = 0x55BEC800u)]
    public partial class SwUpdEkaSettings5 : EkaStruct, IUnknownStruct
    {
        internal SwUpdEkaSettings5(IStructHolder holder)
            :base(holder, 0x55BEC800u)
        {
        }

        /// <summary>
        /// Binds to an existing settings record at the pointer under this type's id.
        /// </summary>
        internal unsafe SwUpdEkaSettings5(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x55BEC800u)
        {
            ;
        }

        protected unsafe SwUpdEkaSettings5(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        /// <summary>
        /// Lets derived types bind the holder under their own id.
        /// </summary>
        protected SwUpdEkaSettings5(IStructHolder holder, uint id): base(holder, id)
        {
        }


        /// <summary>
        /// Reinterprets the pointer from GetNativeValue without checking the id.
        /// </summary>
        internal unsafe sw_SwUpdEkaSettings5* ToNativePointer()
        {
            return (sw_SwUpdEkaSettings5*)GetNativeValue();
        }
        public unsafe string LogsPath {
            get {
                // The path buffer sits at the start of the native value, so the pointer is cast to
                // the buffer type directly; the result is a managed copy.
                var retVal_ = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                // Keeps this wrapper reachable until the characters have been read from native
                // memory.
                GC.KeepAlive(this);
                return retVal_;
            }
        }
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            var value_ = obj as SwUpdEkaSettings5;
            if(value_ == null)
            {
                return false;
            }
            // LogsPath is compared first, with ordinal string ==, so a path that differs only in
            // case already makes the records unequal.
            var retVal_ = (LogsPath == value_.LogsPath &&
               SkipTrusted == value_.SkipTrusted &&
               LogUserActivity == value_.LogUserActivity &&
               LimitRollbackHistory == value_.LimitRollbackHistory &&
               RollbackHistorySize == value_.RollbackHistorySize &&
               FeaturesMask == value_.FeaturesMask &&
               EventStorageSize == value_.EventStorageSize &&
               SignedAsTrusted == value_.SignedAsTrusted &&
               KnownByKsnAsTrusted == value_.KnownByKsnAsTrusted &&
               RescanPeriodBegin == value_.RescanPeriodBegin &&
               RescanPeriodEnd == value_.RescanPeriodEnd &&
               ConfigPath == value_.ConfigPath &&
               AntiBlockerKeyCode == value_.AntiBlockerKeyCode);
            // Keeps both records reachable until all thirteen member reads are finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return retVal_;
        }
    }
}
