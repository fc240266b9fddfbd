#nullable disable

#region Usings

using System.Runtime.CompilerServices;
using NorveVia.UI.Framework.Threading;

#endregion

namespace NorveVia.Kis.BL
{
    using NorveVia.UI.Framework.Eka.NativeServices;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Defines a base for Eka-like objects inside BL
    /// </summary>
    public abstract partial class EkaLikeObject : IUnknownInterface
    {
        /// <summary>
        /// Any T is answered by casting this object, so asking for an interface it does not
        /// implement throws InvalidCastException rather than returning null.
        /// </summary>
        T IUnknownInterface.QueryInterface<T>()
           => (T)(object)this;
    }
}
