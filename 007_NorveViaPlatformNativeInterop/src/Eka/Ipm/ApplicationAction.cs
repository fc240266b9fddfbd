/*
 * Wraps a native application-action item that extends CustomizableItem, and defines value equality
 * for it. Equals first defers to the base comparison and Type, then compares Name, Target and
 * ParentContentId in turn, reading each pair only when every earlier pair matched.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 2974694771u)]
    public partial class ApplicationAction : ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        internal unsafe global::ipm.ApplicationAction* NativePointer()
        {
            return (global::ipm.ApplicationAction*)GetNativeValue();
        }

        /// <summary>
        /// MarshalAs U1 makes the bool cross to native callers as a single byte.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ApplicationAction other = obj as ApplicationAction;
            if (other == null)
            {
                return false;
            }
            bool @value = false;
            // base.Equals runs first, so the inherited CustomizableItem fields must match before
            // any field of this type is read.
            if (base.Equals(other) && Type == other.Type)
            {
                string name = Name;
                string name2 = other.Name;
                if (name == name2)
                {
                    string target = Target;
                    string target2 = other.Target;
                    if (target == target2)
                    {
                        string parentContentId = ParentContentId;
                        string parentContentId2 = other.ParentContentId;
                        if (parentContentId == parentContentId2)
                        {
                            @value = true;
                        }
                    }
                }
            }
            // Holding both wrappers until here keeps their native memory valid for every property
            // read above.
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            System.GC.KeepAlive(this);
            return @value;
        }
    }
}
