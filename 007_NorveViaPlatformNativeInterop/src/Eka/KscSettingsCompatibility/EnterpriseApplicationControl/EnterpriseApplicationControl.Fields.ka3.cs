// The texts that the application control MessageTemplates' Equals compares after MessageDeny.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    public partial class MessageTemplates
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 MessageWarn
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (byte*)GetNativeValue() + 8);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 ComplainBody
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (byte*)GetNativeValue() + 16);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 ComplainRecipient
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (byte*)GetNativeValue() + 24);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 ComplainSubject
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that the application control Settings' Equals compares after Enabled.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 3, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    public partial class Settings
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338 Id
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuebc6f0338(m_holder, (byte*)GetNativeValue() + 3);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueff8966e8 CustomCategories
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValueff8966e8(m_holder, (byte*)GetNativeValue() + 11);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf DefaultDenyMode
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 19);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuefe75d78d TestMode
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuefe75d78d(m_holder, (byte*)GetNativeValue() + 22);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee36df3cb ModuleControl
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuee36df3cb(m_holder, (byte*)GetNativeValue() + 30);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuedee3bf8a BlackListRules
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuedee3bf8a(m_holder, (byte*)GetNativeValue() + 38);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuedee3bf8a WhiteListRules
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuedee3bf8a(m_holder, (byte*)GetNativeValue() + 46);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue7d4f5cc8 PredefinedWhiteListRules
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValue7d4f5cc8(m_holder, (byte*)GetNativeValue() + 54);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.MessageTemplates MessageTemplates
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.MessageTemplates(m_holder, (byte*)GetNativeValue() + 62);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf UseStrictSignatureCheck
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.PolicyValuea0fc73cf(m_holder, (byte*)GetNativeValue() + 126);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The fields that the application control Rule's Equals compares after State.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 8, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    public partial class Rule
    {
        // The Kes rule lists keep a snapshot of each rule and find it again by Equals.
        public Rule DeepCopy() => (Rule)DeepCopyEkaStruct();

        public unsafe string Name
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 8), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string Description
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 40), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe string CategoryUid
        {
            get
            {
                string value = new string(global::Module1.ReadNativeTextChars((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 72)));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + 72), value);
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool IsSystem
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 104);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 104) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool TreatAsTrustedUpdater
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 105);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 105) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe bool IsDeny
        {
            get
            {
                bool value = *(bool*)((byte*)GetNativeValue() + 106);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(bool*)((byte*)GetNativeValue() + 106) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Principal> AllowPrincipals
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 107);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Principal>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Principal> DenyPrincipals
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 131);
                var value = new global::NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product.FieldVectorCollection<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.Principal>(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// The category that RuleWithCategory's Equals compares after the Rule fields.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 256, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    public partial class RuleWithCategory
    {
        public unsafe global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CustomCategory Category
        {
            get
            {
                var value = new global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl.CustomCategory(m_holder, (byte*)GetNativeValue() + 256);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}

// What the application control rule lists and RuleWithCategory need and their files don't declare: the
// Mandatory and Locked flags of the rule-list policy value (one byte each after its 16-byte list, as the list
// policy values of this folder lay them out) and RuleWithCategory's constructors, with its own struct id.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility
{
    public partial class PolicyValuedee3bf8a
    {
        public unsafe bool Mandatory
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[16] != 0; global::System.GC.KeepAlive(this); return ret; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 16))[0] = value; global::System.GC.KeepAlive(this); }
        }

        public unsafe bool Locked
        {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            get { var ret = ((byte*)m_holder.GetValue())[17] != 0; global::System.GC.KeepAlive(this); return ret; }
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
            set { ((bool*)((byte*)m_holder.GetValue() + 17))[0] = value; global::System.GC.KeepAlive(this); }
        }
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl
{
    public partial class RuleWithCategory
    {
        internal RuleWithCategory(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 0x2194ed93u) { }
        internal unsafe RuleWithCategory(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 0x2194ed93u) { }
        protected unsafe RuleWithCategory(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }
        protected RuleWithCategory(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id) { }
    }
}
