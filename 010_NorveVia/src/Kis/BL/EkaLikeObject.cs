namespace NorveVia.Kis.BL;

using NorveVia.UI.Framework.Eka.NativeServices;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Defines a base for Eka-like objects inside BL
/// </summary>
public abstract partial class EkaLikeObject : IUnknownInterface
{
}
