namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    using global::NorveVia.Platform.NativeInterop.Details;

    using global::NorveVia.UI.Framework.Eka;
    using global::NorveVia.UI.Framework.Eka.NativeStructs;
    using global::NorveVia.UI.Framework.Eka.Optional;
    using global::NorveVia.UI.Framework.Eka.UnmanagedEntities;


    [NativeStructInfo(Id = 713495417u)]
    public partial class RebrandingConfiguration : EkaStruct, IUnknownStruct
    {
        /// <summary> Initializes a new instance of the <see cref="RebrandingConfiguration" /> struct using a managed struct holder. </summary>
        /// <param name="holder"> The struct holder to use for the backing memory of the struct. </param>
        internal RebrandingConfiguration(IStructHolder holder)
            : base(holder, 713495417u)
        {
        }

        /// <summary> Initializes a new instance of the <see cref="RebrandingConfiguration" /> struct using a native pointer. </summary>
        /// <param name="owner"> The owner of the memory pointed to by <paramref name="pointer"/>. </param>
        /// <param name="pointer"> The native pointer to the memory to be used as the backing memory of the struct. </param>
        internal unsafe RebrandingConfiguration(IStructHolder owner, void* pointer)
            : base(owner, pointer, 713495417u)
        {
        }

        /// <summary>
        /// Initializes a new instance lf the struct
        /// </summary>
        /// <param name="owner">The struct owner</param>
        /// <param name="pointer">Native pointer</param>
        /// <param name="id">The struct native identifier</param>
        protected unsafe RebrandingConfiguration(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        /// <summary>
        /// Initializes the struct
        /// </summary>
        /// <param name="holder">The struct holder</param>
        /// <param name="id">The struct native identifier</param>
        protected RebrandingConfiguration(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        /// <summary>
        /// Reinterprets the backing memory as the native record. The pointer is only valid while
        /// this wrapper stays alive.
        /// </summary>
        internal unsafe global::bl.RebrandingConfiguration* AsNativePointer()
        {
            return (global::bl.RebrandingConfiguration*)this.GetNativeValue();
        }

        /// <summary> Disable UCP auto-connect. </summary>
        public unsafe bool DisableUcpAutoConnect
        {
            // The flag occupies a single native byte, and the U1 marshaling keeps it at one byte
            // instead of a four-byte Win32 BOOL.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads the flag directly from native memory on every access, so a value written
                // on the native side shows up immediately.
                var retValue = *(bool*)this.GetNativeValue();
                global::System.GC.KeepAlive(this);
                return retValue;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)this.GetNativeValue() = value;
                // Keeps the native memory alive until the write has landed.
                global::System.GC.KeepAlive(this);
            }
        }

        /// <inheritdoc/>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            // Generated code:

            // Check if other isn't of right type
            if (obj == null)
            {
                return false;
            }

            // Only another RebrandingConfiguration, or a derived instance, can compare equal.
            RebrandingConfiguration other = obj as RebrandingConfiguration;
            if (other == null)
            {
                return false;
            }

            // Begin generated block for member comparison
            var cr = ((this.DisableUcpAutoConnect == other.DisableUcpAutoConnect)
                      && (this.HideBuyButton == other.HideBuyButton)
                      && (this.UserProviderUcpPortal == other.UserProviderUcpPortal)
                      && (this.HideUcpFormConfirmationOnActivation == other.HideUcpFormConfirmationOnActivation)
                      && (this.DisableUcpConnectionOnActivation == other.DisableUcpConnectionOnActivation)
                      && (this.DisableApplicationInFreeMode == other.DisableApplicationInFreeMode)
                      && (this.SuppressTrialAvailability == other.SuppressTrialAvailability)
                      && (this.HidePrices == other.HidePrices)
                      && (this.ExcludedFeatures.SequenceEqual(other.ExcludedFeatures)));

            // The comparison stops at the first differing flag. The excluded feature lists are
            // compared last, element by element and in order, using ExcludedFeature.Equals.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return (bool)cr;
        }
    }
}
