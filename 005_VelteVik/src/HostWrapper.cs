public sealed class HostWrapper
{
	public HostContext host;

	public HostWrapper(HostContext user)
	{
		this.host = user;
	}
}
