using System.Text;

namespace NorveVia.UI.Core;

/// <summary>
/// CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320) of a string's UTF-8 bytes. The product
/// names states and toast tags by this hash: a state hash from the product is matched against the
/// hashes of the enum member names, and a toast tag is sent to Windows as its hash.
/// </summary>
public static class Crc32
{
    private static readonly uint[] Table = CreateTable();

    public static uint ComputeHash(string text)
    {
        var crc = 0xFFFFFFFFu;
        foreach (var b in Encoding.UTF8.GetBytes(text ?? string.Empty))
        {
            crc = Table[(crc ^ b) & 0xFF] ^ (crc >> 8);
        }

        return ~crc;
    }

    private static uint[] CreateTable()
    {
        var table = new uint[256];
        for (uint i = 0; i < table.Length; i++)
        {
            var value = i;
            for (var bit = 0; bit < 8; bit++)
            {
                value = (value & 1) != 0 ? 0xEDB88320u ^ (value >> 1) : value >> 1;
            }

            table[i] = value;
        }

        return table;
    }
}
