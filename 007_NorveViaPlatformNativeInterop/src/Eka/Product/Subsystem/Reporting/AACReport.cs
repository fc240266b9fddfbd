/*
 * Reads a native AAC report record through the inherited m_holder by adding fixed byte offsets,
 * from 568 up to 860, to its base address. Ten wide strings are copied into new managed strings on
 * each get, and one UInt32 rule id can also be written in place. Equals compares the
 * ApplicationDetectObjectInfoReport part first and then every field in declaration order, so the
 * first mismatch stops any further native reads.
 */
#nullable enable
#pragma warning disable CS1591
using System;
using System.Runtime.InteropServices;
using System.Windows;
using NorveVia.Platform.NativeInterop.Core;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    [NativeStructInfo(Id=2897448701)]
    public class
    AACReport
    : ApplicationDetectObjectInfoReport
    , IUnknownStruct
    {
        /// <summary>
        /// Typed view of the same base address that the properties below add their offsets to.
        /// </summary>
        internal unsafe product.subsystem.reporting.AACReport* v()
        {
            return (product.subsystem.reporting.AACReport*)m_holder.GetValue();
        }
        public unsafe string
        RuleName
        {
            get
            {
                // Whatever GetChars returns for the WideString at 568 is copied up to its
                // terminating null into a new managed string, so the result is a snapshot that
                // does not follow later changes to the native buffer.
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 568)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe System.UInt32
        RuleId
        {
            get
            {
                // RuleId sits at 600, right after RuleName: 568 + 32 = 600, the same 32-byte
                // stride seen between every pair of consecutive string offsets here.
                var rv = *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 600);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
            // Writes the four bytes at 600 in place without making a copy, so the next get returns
            // the new value; any UInt32 is stored as is.
            set
            {
                {
                    *(System.UInt32*)((System.IntPtr)m_holder.GetValue() + 600) = value;
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public unsafe string
        UserSid
        {
            get
            {
                // UserSid begins at 604 = 600 + 4, immediately after the four-byte RuleId.
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 604)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe string
        SourceProcessPath
        {
            get
            {
                // From here on the strings follow in 32-byte steps: 636, 668, 700, 732, 764, 796,
                // 828 and 860.
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 636)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe string
        SourceProcessSha256
        {
            get
            {
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 668)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe string
        SourceObjectPath
        {
            get
            {
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 700)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe string
        SourceObjectSha256
        {
            get
            {
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 732)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe string
        TargetProcessPath
        {
            get
            {
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 764)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe string
        TargetProcessSha256
        {
            get
            {
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 796)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe string
        TargetObjectPath
        {
            get
            {
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 828)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        public unsafe string
        TargetObjectSha256
        {
            get
            {
                // TargetObjectSha256 at 860 is the highest offset read, so the native struct must
                // reach at least 860 plus one WideString for these getters to stay inside it.
                var rv = new string(NativeFunctions.GetChars((eka.types.WideString*)((System.IntPtr)m_holder.GetValue() + 860)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return rv;
            }
        }
        [return:MarshalAs(UnmanagedType.U1)]
        public override Boolean
        Equals(object obj)
        {
            // Null and objects that are not AACReport are unequal; an instance of a subclass still
            // passes the as-cast.
            if (obj == null)
            {
                return false;
            }
            AACReport _other_ =
            obj as AACReport;
            if (_other_ == null)
            {
                return false;
            }
            // Fields are compared with short-circuit &&, so the first mismatch skips the remaining
            // getters and their string copies; string == compares contents ordinally, not
            // references.
            var rv =
            base.Equals(_other_) &&
            RuleName == _other_.RuleName &&
            RuleId == _other_.RuleId &&
            UserSid == _other_.UserSid &&
            SourceProcessPath == _other_.SourceProcessPath &&
            SourceProcessSha256 == _other_.SourceProcessSha256 &&
            SourceObjectPath == _other_.SourceObjectPath &&
            SourceObjectSha256 == _other_.SourceObjectSha256 &&
            TargetProcessPath == _other_.TargetProcessPath &&
            TargetProcessSha256 == _other_.TargetProcessSha256 &&
            TargetObjectPath == _other_.TargetObjectPath &&
            TargetObjectSha256 == _other_.TargetObjectSha256;
            // Keeps both wrappers reachable until all getters above have finished reading native
            // memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return rv;
        }
    }
}

#pragma warning restore CS1591
#nullable restore
