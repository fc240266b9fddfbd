/*
 * Sealed subclass with no members of its own; all serialization behaviour comes from
 * StructSerializerBase.
 */
using NorveVia.UI.Core.Serialization;

namespace NorveVia.Ksde.UI.Services.Serialization;

public sealed class StructSerializer : StructSerializerBase
{
}
