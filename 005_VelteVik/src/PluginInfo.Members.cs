public sealed partial class PluginInfo
{
	/// <summary>The title that a plug-in found.</summary>
	public string GetIdentifier()
	{
		return this._BasicZap2itName;
	}

	public void SetIdentifier(string title)
	{
		this._BasicZap2itName = title;
	}
}
