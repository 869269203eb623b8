namespace VelteVik.Common
{
	/// <summary>The program's cache under its other name: the same CacheStore.</summary>
	public static class AppCache
	{
		public static CacheStore Instance()
		{
			return CacheStore.GetInstance();
		}
	}
}
