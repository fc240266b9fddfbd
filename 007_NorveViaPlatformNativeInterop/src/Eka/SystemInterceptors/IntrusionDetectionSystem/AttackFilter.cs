/*
 * Wraps a native intrusion-detection attack filter struct, giving access to its native layout and
 * defining value equality over AttackId and Action.
 */
using System;
using System.Runtime.InteropServices;

using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Initializers;
using NorveVia.Platform.NativeInterop.Eka.Utils.TypeConverters;

// Never edit this file. This file was generated automatically.
#nullable enable
#pragma warning disable CA1031
#pragma warning disable CS1591

namespace NorveVia.Platform.NativeInterop.Eka.SystemInterceptors.IntrusionDetectionSystem
{
    [NativeStructInfo(Id = 863425219)]
    public partial class AttackFilter : NorveVia.Platform.NativeInterop.Details.EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// The internal constructors pass the attribute's id. The protected overloads take an id so
        /// that a derived wrapper can share this base path.
        /// </summary>
        internal AttackFilter(IStructHolder holder) : base(holder, 863425219)
        {
        }

        internal unsafe AttackFilter(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 863425219)
        {
        }

        protected unsafe AttackFilter(NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AttackFilter(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the wrapped address typed as the native AttackFilter layout, without copying.
        /// </summary>
        internal unsafe system_interceptors.intrusion_detection_system.AttackFilter* ToAttackFilterNativePointer()
        {
            return (system_interceptors.intrusion_detection_system.AttackFilter*)GetNativeValue();
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Only an AttackFilter or a subclass passes this cast; null or any other type returns
            // false before native memory is touched.
            var other = obj as AttackFilter;
            if (other == null)
            {
                return false;
            }

            // AttackId is compared before Action, and && stops at the first difference.
            var result = AttackId == other.AttackId && Action == other.Action;
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return result;
        }
    }
}
