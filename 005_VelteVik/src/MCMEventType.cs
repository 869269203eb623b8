public enum MCMEventType
{
	ApplicationExit
}
