/*
 * Wraps a byte array and converts it to and from text with Shift_JIS. An empty array reads as an
 * empty string without decoding.
 */
using Velrimex.Text;

namespace Velrimex
{
	public class ByteData
	{
		public ByteData(byte[] data) { Raw = data; }
		public ByteData(string data) : this(Encoding.Shift_JIS.GetBytes(data)) { }

		public byte[] Raw { get; private set; }

		public string String
		{
			get
			{
				if (Raw.Length == 0)
				{
					return string.Empty;
				}

				return Encoding.Shift_JIS.GetString(Raw);
			}
		}
	}
}
