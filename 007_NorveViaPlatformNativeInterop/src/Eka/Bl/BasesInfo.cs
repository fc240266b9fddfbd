// The bases information (IBasesInfoProvider.GetBasesInfo): the fields its one reader, the UI's
// BasesInfoProvider, takes. The layout is inferred (the state code, then the release time); the code
// gives no struct id for the record and callers never make one, so it declares no NativeStructInfo.
using System;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class BasesInfo : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        protected BasesInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        protected unsafe BasesInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        /// <summary>The bases state code, in the order of the UI's BasesState.</summary>
        public UInt32 State => F.U32(this, 0);

        public DateTime ReleaseDate => F.Time(this, 8);

        public override bool Equals(object obj)
        {
            var result = obj is BasesInfo other && State == other.State && ReleaseDate == other.ReleaseDate;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => HashCode.Combine(State, ReleaseDate);
    }

    /// <summary>
    /// The kind of the installed bases (IBasesInfoProvider.GetBasesType); no caller reads a value,
    /// so no member is named.
    /// </summary>
    public enum BasesType : uint
    {
    }
}
