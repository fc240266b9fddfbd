/*
 * Wraps native balloon data reporting the outcome of fixing weak settings. It maps the struct's
 * first byte to the AreAllWeakSettingsFixed flag. Equality combines that flag with an ordered
 * comparison of the fixed and not-fixed settings sequences, using System.Linq.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Linq;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>Reconstructed data for balloon notify about weak settings fixed</summary>
    [NativeStructInfo(Id = 1267232353)]
    public partial class WeakSettingsFixCompletedBalloonData : EkaStruct, IUnknownStruct
    {
        internal WeakSettingsFixCompletedBalloonData(IStructHolder holder) : base(holder, 1267232353U)
        {
        }

        internal unsafe WeakSettingsFixCompletedBalloonData(IStructHolder owner, void* pointer) : base(owner, pointer, 1267232353U)
        {
        }

        protected unsafe WeakSettingsFixCompletedBalloonData(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected WeakSettingsFixCompletedBalloonData(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Typed native address for internal interop code.
        /// </summary>
        internal unsafe bl.WeakSettingsFixCompletedBalloonData* GetNativePointer()
        {
            return (bl.WeakSettingsFixCompletedBalloonData*)GetNativeValue();
        }

        /// <summary>State of weak settings</summary>
        public unsafe bool AreAllWeakSettingsFixed
        {
            get
            {
                // Reads the first byte directly, so any nonzero value counts as true, not only 1.
                bool result = (*(byte*)GetNativeValue() != 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(bool*)GetNativeValue() = value;
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as WeakSettingsFixCompletedBalloonData;
            if (it == null)
            {
                return false;
            }
            // SequenceEqual compares element by element in order with default equality, so the
            // same settings listed in a different order make the instances unequal; the flag is
            // checked first and short-circuits the rest.
            var result = (
                this.AreAllWeakSettingsFixed == it.AreAllWeakSettingsFixed && 
                FixedWeakSettings.SequenceEqual(it.FixedWeakSettings) && 
                NotFixedWeakSettings.SequenceEqual(it.NotFixedWeakSettings)
            );
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
