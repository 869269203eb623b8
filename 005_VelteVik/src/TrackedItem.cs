public sealed class TrackedItem
{
	public string Name;

	public bool enabled = true;

	public TrackedItem(string url)
	{
		this.Name = url;
	}
}
