/*
 * Wraps a native DNS lookup exclusion rule owned by an IStructHolder and compares two such rules
 * member by member. Constructors pass the holder, an optional native address and the struct id to
 * EkaStruct. Getters fetch the native address again each time instead of caching it. A
 * GC.KeepAlive after each read keeps the wrapper reachable until the native data has been
 * consumed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Details;
using NativeLayouts;
using NativeLayouts.types;

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    [NativeStructInfo(Id = 1665201462)]
    public partial class DnsLookupRule : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// Both internal constructors supply this type's own id; the protected ones below let a
        /// derived type supply another.
        /// </summary>
        internal DnsLookupRule(IStructHolder holder)
            : base(holder, 1665201462U)
        {
        }

    internal unsafe DnsLookupRule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1665201462U)
        {
        }

    protected unsafe DnsLookupRule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected DnsLookupRule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// This is only a cast of the stored address and does nothing to extend the lifetime of the
    /// native memory behind it.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ExclusionsSettings.DnsLookupRule* ToNativePointer()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.DnsLookupRule*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe RuleSettings RuleSettings
        {
            get
            {
                          // Each get makes a fresh RuleSettings that shares this rule's holder and
                          // points at the rule's own address.
                          var value = (ksc_settings_compatibility.ExclusionsSettings.DnsLookupRule*) this.GetNativeValue();
                          var tmp = new RuleSettings(m_holder, value);
                          GC.KeepAlive(this);
                          return tmp;
            }
        }
        #endregion

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // A null argument returns false; the as-cast also lets an instance of a derived type
            // through to the member comparison.
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as DnsLookupRule;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // Process, File, ParentProcess, ParentFile and QueryData go through Equals, and the
            // other members through ==. Evaluation ends at the first mismatch, so rules with
            // different RuleName skip the remaining nine reads.
            if ((RuleSettings.Equals(t.RuleSettings))
            && (RuleName == t.RuleName)
            && (Process.Equals(t.Process))
            && (File.Equals(t.File))
            && (ParentProcess.Equals(t.ParentProcess))
            && (ParentFile.Equals(t.ParentFile))
            && (DnsServerIpAddress == t.DnsServerIpAddress)
            && (QueryOptions == t.QueryOptions)
            && (QueryStatus == t.QueryStatus)
            && (QueryData.Equals(t.QueryData))
            && (AnswerData == t.AnswerData))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
        
            return result;
        }
    }
}
