/*
 * Converts a PragueStruct to a byte array and back; Deserialize accepts any byte collection.
 */
using NorveVia.Platform.NativeInterop.Details;
using System.Collections.Generic;

namespace NorveVia.UI.Platform.Services.Settings
{

public interface IPragueSerializer
{
    byte[] Serialize(PragueStruct pragueStructure);
    PragueStruct Deserialize(ICollection<byte> blob);
}

} // NorveVia.UI.Platform.Services.Settings
