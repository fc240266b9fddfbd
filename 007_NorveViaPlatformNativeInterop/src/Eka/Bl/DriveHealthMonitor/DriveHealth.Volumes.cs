// The drive-health records and fields the drive-health views read beyond DriveHealth.int.cs: a drive's volumes and its
// SMART attributes. As there, the code gives no native struct id or offsets for them: the layouts are inferred in the
// order the callers name the fields (texts 32 bytes, optional numbers a one-byte flag then the value 8 bytes on,
// vectors in place after the fields before them). The vectors are read through the interop's vector wrappers.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.DriveHealthMonitor
{
    /// <summary>A volume of a drive: its label and the paths it is mounted at.</summary>
    public partial class Volume : EkaStruct, IUnknownStruct
    {
        protected internal unsafe Volume(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public string Label => DriveHealthFields.ReadText(this, 0);

        public unsafe IList<string> MountPoints
        {
            get
            {
                IList<string> result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, DriveHealthFields.At(this, 32)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>One SMART attribute of a drive: its status and its current, worst and threshold values, each of which may
    /// be missing.</summary>
    public partial class DriveSmartAttribute : EkaStruct, IUnknownStruct
    {
        protected internal unsafe DriveSmartAttribute(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        public NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade.SmartAttributeStatus Status => (NorveVia.Platform.NativeInterop.Eka.SystemServices.DriveInformation.ProductFacade.SmartAttributeStatus)DriveHealthFields.Read<uint>(this, 0);

        public uint? Current => DriveHealthFields.ReadOptional<uint>(this, 8);

        public uint? Threshold => DriveHealthFields.ReadOptional<uint>(this, 24);

        public uint? Worst => DriveHealthFields.ReadOptional<uint>(this, 40);
    }

    /// <summary>The drive's volumes, after its type (offset inferred).</summary>
    public partial class DriveCommonInformation
    {
        public unsafe IList<Volume> Volumes
        {
            get
            {
                IList<Volume> result = new VolumeList(new StructHolderFieldReference(m_holder, DriveHealthFields.At(this, 112)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>The drive's SMART attributes, after its temperature (offset inferred).</summary>
    public partial class DriveSmartInformation
    {
        public unsafe IList<DriveSmartAttribute> SmartData
        {
            get
            {
                IList<DriveSmartAttribute> result = new DriveSmartAttributeList(new StructHolderFieldReference(m_holder, DriveHealthFields.At(this, 72)));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
