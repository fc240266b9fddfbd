/*
 * Extends TaskConfig with fields stored after its 720 bytes: two 16-byte strings at offsets 720
 * and 736, and a list of child TaskConfigNode items at 752. The list ends at 768, the Size in this
 * class's NativeStructInfo, so nodes can form a tree through subItems.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Wrapper over native extended task configuration
    /// </summary>
    [NativeStructInfo(Id = 0x00160b00, Size = 768)]
    public class TaskConfigNode : TaskConfig
    {
        public virtual string type {
            get
            {
                string retVal;
                var holder = Holder;
                retVal = Module1.vmo(holder, 720UL, 16UL, 0UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmn(value,holder, 720UL, 16UL);
                GC.KeepAlive(this);
            }
        }
        public virtual string name {
            get
            {
                string retVal;
                var holder = Holder;
                retVal = Module1.vmo(holder, 736UL, 16UL, 1UL);
                GC.KeepAlive(this);
                return retVal;
            }
            set
            {
                var holder = Holder;
                Module1.vmn(value,holder, 736UL, 16UL);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// There is no setter, so the list object itself cannot be replaced through this property;
        /// vll returns it for the 16-byte slot at 752.
        /// </summary>
        public virtual IExtendedList<TaskConfigNode> subItems {
            get
            {
                IExtendedList<NorveVia.Platform.NativeInterop.Structs.TaskConfigNode> retVal;
                var holder = Holder;
                retVal = Module1.vll(holder, 752UL, 16UL, 2UL);
                GC.KeepAlive(this);
                return retVal;
            }
        }
    }
}
