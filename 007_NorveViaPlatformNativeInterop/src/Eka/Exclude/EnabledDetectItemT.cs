// The exclusion rule records of the object scanner settings, written from the threat exclusion controller, which
// makes a rule, fills it and adds it to the file rules. The code gives no native struct id for them, so they carry no
// NativeStructInfo, and a new rule can't be made without one. The layout is inferred, not known: the fields one after
// another in the order the controller fills them, 32 bytes a text, an 8-byte slot for a flag or a number, 16 bytes a
// vector.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Exclude
{
    public partial class EnabledDetectItemT : EkaStruct, IUnknownStruct
    {
        /// <summary>A new rule, filled through the setters.</summary>
        public EnabledDetectItemT()
        {
        }

        protected unsafe EnabledDetectItemT(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string Description
        {
            get => m_holder.GetString(0, 32, 0);
            set => m_holder.SetString(value, 0, 32);
        }

        public bool Enabled
        {
            get => m_holder.GetBool(32, 8, 1);
            set => m_holder.SetBool(value, 32, 8);
        }

        public unsafe ObjectMaskT Object
        {
            get => new ObjectMaskT(m_holder, (byte*)GetNativeValue() + 40);
            set => m_holder.SetString(value?.Mask, 40, 32);
        }

        public string VerdictMask
        {
            get => m_holder.GetString(72, 32, 3);
            set => m_holder.SetString(value, 72, 32);
        }

        /// <summary>The <see cref="Enums.Exclude.Triggers"/> bits.</summary>
        public uint Triggers
        {
            get => m_holder.GetUInt32(104, 4, 4);
            set => m_holder.SetUInt32(value, 104, 4);
        }

        /// <summary>The native names of the tasks the rule applies to.</summary>
        public unsafe IList<string> TaskList => new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 112));
    }

    /// <summary>The object mask of a rule: the path mask alone.</summary>
    public partial class ObjectMaskT : EkaStruct, IUnknownStruct
    {
        public ObjectMaskT()
        {
        }

        internal unsafe ObjectMaskT(IStructHolder owner, void* pointer) : base(owner, pointer, 0)
        {
        }

        public string Mask
        {
            get => m_holder.GetString(0, 32, 0);
            set => m_holder.SetString(value, 0, 32);
        }
    }

    /// <summary>The exclusion settings of the object scanner: its file rules.</summary>
    public partial class ExclusionSettings : EkaStruct, IUnknownStruct
    {
        internal unsafe ExclusionSettings(IStructHolder owner, void* pointer) : base(owner, pointer, 0)
        {
        }

        public IList<EnabledDetectItemT> FileRules => new EnabledDetectItemList(m_holder);
    }
}
