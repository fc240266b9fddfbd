using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.Core;
using NorveVia.UI.Framework.Eka.Core.Converters;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// BalloonSettings managed class.
    /// </summary>
    [NativeStructInfo(Id = 881311580)]
    public unsafe class BalloonSettings : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Allocates a new native balloon-settings record through the holder under this type's
        /// fixed id.
        /// </summary>
        internal BalloonSettings(IStructHolder holder) : 
            base(holder, 881311580)
        {
        }

        internal BalloonSettings(IStructHolder owner, void* pointer) : 
            base(owner, pointer, 881311580)
        {
        }

        protected BalloonSettings(IStructHolder owner, void* pointer, uint id) : 
            base(owner, pointer, id)
        {
        }

        protected BalloonSettings(IStructHolder holder, uint id) : 
            base(holder, id)
        {
        }

        /// <summary>
        /// The pointer stays valid only while this wrapper and its holder are alive.
        /// </summary>
        internal ipm.BalloonSettings* ToNativePointer()
        {
            return ((ipm.BalloonSettings*)(GetNativeValue()));
        }

        /// <summary>
        /// Description of the Eka.Ipm.BalloonSettings native class.
        /// </summary>
        public string Description
        {
            get
            {
                // Copies the native character buffer at offset zero into a new managed string, so
                // later native changes do not show in the returned value.
                string result = new string(Module1.ReadNativeChars(((NativeLayouts.types.NativeCharBuffer*)(GetNativeValue()))));
                // Keeps the wrapper alive until the copy out of native memory has finished.
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to this Eka type instance.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns>True if the object is an equal Eka type instance; otherwise false.</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Balloon settings are equal when their descriptions match as strings, compared
            // ordinally by value.
            if ((obj == null))
            {
                return false;
            }

            var typed = (obj as BalloonSettings);
            if ((typed == null))
            {
                return false;
            }

            bool result;
            if ((Description == typed.Description))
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
    }
}
