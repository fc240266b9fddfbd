/*
 * Wraps a native LDAP search exclusion rule owned by an IStructHolder, with a RuleSettings view
 * and member-wise equality. Each constructor forwards the holder, an optional existing native
 * address and a struct id to EkaStruct. Every property read starts from GetNativeValue and ends
 * with GC.KeepAlive, so the wrapper cannot be collected while its native data is still in use.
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
    [NativeStructInfo(Id = 3825257481)]
    public partial class LDAPSearchRule : EkaStruct , IUnknownStruct
    {
        /// <summary>
        /// The internal constructors always pass this type's own id; the protected overloads accept
        /// a caller-chosen id for derived types.
        /// </summary>
        internal LDAPSearchRule(IStructHolder holder)
            : base(holder, 3825257481U)
        {
        }

    internal unsafe LDAPSearchRule(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3825257481U)
        {
        }

    protected unsafe LDAPSearchRule(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

    protected LDAPSearchRule(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

    /// <summary>
    /// The cast only gives the stored address its generated layout type; the caller must keep this
    /// wrapper alive while the pointer is used.
    /// </summary>
    internal unsafe ksc_settings_compatibility.ExclusionsSettings.LDAPSearchRule* ToNativePointer()
        {
            return (ksc_settings_compatibility.ExclusionsSettings.LDAPSearchRule*) this.GetNativeValue();
        }
        
        #region Ekaized properties implementation
        public unsafe RuleSettings RuleSettings
        {
            get
            {
                          // No wrapper is cached: every get creates a RuleSettings on the holder
                          // and on this rule's own native address.
                          var value = (ksc_settings_compatibility.ExclusionsSettings.LDAPSearchRule*) this.GetNativeValue();
                          var tmp = new RuleSettings(m_holder, value);
                          GC.KeepAlive(this);
                          return tmp;
            }
        }
        #endregion

        
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            var t = obj as LDAPSearchRule;
            if (ReferenceEquals(t, null)) return false;
            
            bool result;
            
            // After RuleSettings and RuleName, the four process and file members use Equals and
            // the four LdapSearch members use ==. Rules that differ only in LdapSearchDn read
            // every earlier member, then return false without reading LdapSearchAttributes.
            if ((RuleSettings.Equals(t.RuleSettings))
            && (RuleName == t.RuleName)
            && (Process.Equals(t.Process))
            && (File.Equals(t.File))
            && (ParentProcess.Equals(t.ParentProcess))
            && (ParentFile.Equals(t.ParentFile))
            && (LdapSearchScope == t.LdapSearchScope)
            && (LdapSearchFilter == t.LdapSearchFilter)
            && (LdapSearchDn == t.LdapSearchDn)
            && (LdapSearchAttributes == t.LdapSearchAttributes))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Both wrappers stay reachable until every property read above has finished with
            // native memory.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
        
            return result;
        }
    }
}
