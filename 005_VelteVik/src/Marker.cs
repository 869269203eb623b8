public sealed class Marker
{
	public Marker()
	{
	}
}
