/// <summary>A media item of the library; bkr is its release name.</summary>
public sealed class MediaItem
{
	public string bkr = string.Empty;
}
