/*
 * Address-based access to hex data: single bytes, byte ranges and 32-bit signed or unsigned
 * values, plus the data address bounds and a full dump as hex-format text.
 */
namespace Velrimex
{
    public interface IHexStreamReader
    {
        byte ReadByte(uint address);

        byte[] ReadByte(uint address, uint length);

        int ReadInt32(uint address);

        uint ReadUInt32(uint address);

        uint StartDataAddress
        {
            get;
        }

        uint EndDataAddress
        {
            get;
        }

        string ReadToEndByHexFormat();
    }
}
