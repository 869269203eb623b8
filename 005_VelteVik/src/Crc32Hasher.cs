using System.Security.Cryptography;

public sealed partial class Crc32Hasher : HashAlgorithm
{
	private uint _CurrentValue;

	private uint _InitVal;

	private uint[] _Table;

	private static uint[] _DefaultTable;

	public Crc32Hasher()
	{
		this._Table = zs(3988292384u);
		this._InitVal = uint.MaxValue;
		Initialize();
	}

	public Crc32Hasher(uint polynomial, uint seed)
	{
		this._Table = zs(polynomial);
		this._InitVal = seed;
		Initialize();
	}

	public override void Initialize()
	{
		this._CurrentValue = this._InitVal;
	}

	protected override void HashCore(byte[] byteStr, int start, int length)
	{
		this._CurrentValue = zs(this._Table, this._CurrentValue, byteStr, start, length);
	}

	protected override byte[] HashFinal()
	{
		byte[] array = hkx(~this._CurrentValue);
		HashValue = array;
		return array;
	}

	public override int HashSize
	{
		get
		{
			return 32;
		}
	}
}
