/// <summary>The user that a HostWrapper carries; nothing reads more of it.</summary>
public sealed class HostContext
{
}
