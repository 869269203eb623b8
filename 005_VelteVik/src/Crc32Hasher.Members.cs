public sealed partial class Crc32Hasher
{
	/// <summary>The lookup table of a (reflected) CRC-32 polynomial; the default one is built once.</summary>
	private static uint[] zs(uint polynomial)
	{
		if (polynomial == 3988292384u && _DefaultTable != null)
			return _DefaultTable;
		uint[] table = new uint[256];
		for (uint i = 0; i < 256; i++)
		{
			uint entry = i;
			for (int bit = 0; bit < 8; bit++)
				entry = (entry & 1) == 1 ? (entry >> 1) ^ polynomial : entry >> 1;
			table[i] = entry;
		}
		if (polynomial == 3988292384u)
			_DefaultTable = table;
		return table;
	}

	private static uint zs(uint[] table, uint crc, byte[] buffer, int start, int length)
	{
		for (int i = start; i < start + length; i++)
			crc = (crc >> 8) ^ table[buffer[i] ^ (crc & 0xff)];
		return crc;
	}

	/// <summary>The checksum's bytes, high byte first.</summary>
	private static byte[] hkx(uint value)
	{
		return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
	}
}
