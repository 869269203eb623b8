using System.Drawing;

public sealed partial class PluginInfo
{
	public Image Thumbnail;

	public Image Banner;

	public string Title = string.Empty;

	public string Version = string.Empty;

	public string Author = string.Empty;

	private string _BasicZap2itName = string.Empty;

	public string Website = string.Empty;

	public string Copyright = string.Empty;

	public string License = string.Empty;

	public string Data = string.Empty;

	public string Readme = string.Empty;

	public string Category = string.Empty;

	public string[] Tags = new string[0];

	public string Summary = string.Empty;

	public string Publisher = string.Empty;

	public string Language = string.Empty;

	public string Platform = string.Empty;

	public string Homepage = string.Empty;

	public string[] Dependencies = new string[0];

	public string Checksum = string.Empty;

	public string Signature = string.Empty;

	public string Filename = string.Empty;

	public string Extension = string.Empty;

	public string Comments = string.Empty;

	public string Maintainer = string.Empty;

	public string Email = string.Empty;

	public string Contact = string.Empty;

	public string Support = string.Empty;

	public string Notes = string.Empty;

	public string Status = string.Empty;

	public string Stage = string.Empty;

	public string Release = string.Empty;

	public string[] Aliases = new string[0];

	public string Subtitle = string.Empty;

	public string Variant = string.Empty;

	public string Build = string.Empty;

	public string Revision = string.Empty;

	public string Branch = string.Empty;

	public string Channel = string.Empty;

	public string Tier = string.Empty;
}
