/*
 * Reverses the four bytes of a uint, so 0x12345678 becomes 0x78563412.
 */
using System;

namespace Velrimex
{
	public static class Endian
	{
		public static uint Reverse(uint v)
		{
			var data = BitConverter.GetBytes(v);
			Array.Reverse(data);
			return BitConverter.ToUInt32(data, 0);
		}
	}
}
