using IUnknownStruct = NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct;

using NorveVia.Platform.NativeInterop.Details;

// The record ids and constructors of the Eka.VpnClient records, moved unchanged out of the
// left-out VpnClientLicenseV2.Pending.cs (which keeps their fields) so that the struct factory
// (ContructFactory) can make them.
namespace NorveVia.Platform.NativeInterop.Eka.VpnClient
{
    [NativeStructInfo(Id = 2658828555u)]
    public partial class LocationInfoForProtocol : EkaStruct, IUnknownStruct
    {
        internal LocationInfoForProtocol(IStructHolder holder)
            : base(holder, 2658828555u)
        {
        }
        
        internal unsafe LocationInfoForProtocol(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2658828555u)
        {
        }
        
        protected unsafe LocationInfoForProtocol(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected LocationInfoForProtocol(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
    }

    [NativeStructInfo(Id = 2269105306u)]
    public partial class LocationInfo : EkaStruct, IUnknownStruct
    {
        internal LocationInfo(IStructHolder holder)
            : base(holder, 2269105306u)
        {
        }
        
        internal unsafe LocationInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2269105306u)
        {
        }
        
        protected unsafe LocationInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected LocationInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
    }

    [NativeStructInfo(Id = 2959979417u)]
    public partial class RegionInfo : EkaStruct, IUnknownStruct
    {
        internal RegionInfo(IStructHolder holder)
            : base(holder, 2959979417u)
        {
        }
        
        internal unsafe RegionInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2959979417u)
        {
        }
        
        protected unsafe RegionInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected RegionInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
    }

    [NativeStructInfo(Id = 185880467u)]
    public partial class ConnectionInfo : EkaStruct, IUnknownStruct
    {
        internal ConnectionInfo(IStructHolder holder)
            : base(holder, 185880467u)
        {
        }
        
        internal unsafe ConnectionInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 185880467u)
        {
        }
        
        protected unsafe ConnectionInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }
        
        protected ConnectionInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }
    }
}
